using System;
using System.Collections.Generic;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    /// <summary>
    /// Standard actions a form or panel supports. Update and UpdateAs are other names of Save
    /// and SaveAs: the save buttons follow them.
    /// </summary>
    [Flags]
    public enum DefaultAction
    {
        None = 0,
        Save = (1 << 0),
        SaveAs = (1 << 1),
        Print = (1 << 2),
        PrintPreview = (1 << 3),
        Undo = (1 << 4),
        Redo = (1 << 5),
        Refresh = (1 << 6),
        Export = (1 << 7),
        Import = (1 << 8),
        Update = Save,
        UpdateAs = SaveAs
    }

    /// <summary>
    /// A tool that raised an event, and which event.
    /// </summary>
    public class ToolEvent
    {
        private IToolBase _tool;
        private ToolEvents _eventIndex;

        public IToolBase Tool { get { return _tool; } set { _tool = value; } }
        public ToolEvents EventIndex { get { return _eventIndex; } set { _eventIndex = value; } }
    }

    /// <summary>
    /// Display settings of a toolbar tool; serializable so they can be read from resources.
    /// </summary>
    [Serializable]
    public class ToolDisplayProperties
    {
        private Guid _toolId;
        private ToolType _toolType;
        private string _caption;
        private string _toolTip;
        private System.Drawing.Image _image;

        public Guid ToolId { get { return _toolId; } set { _toolId = value; } }
        public ToolType ToolType { get { return _toolType; } set { _toolType = value; } }
        public string Caption { get { return _caption; } set { _caption = value; } }
        public string ToolTip { get { return _toolTip; } set { _toolTip = value; } }
        public System.Drawing.Image Image { get { return _image; } set { _image = value; } }
    }

    /// <summary>
    /// Names the tool that has been created.
    /// </summary>
    public class AfterToolCreateEventArgs : EventArgs
    {
        private Guid _toolId;

        public AfterToolCreateEventArgs(Guid toolId)
        {
            _toolId = toolId;
        }

        public Guid ToolId { get { return _toolId; } }
    }

    /// <summary>
    /// Lookups in tool lists; the first match is returned, or null.
    /// </summary>
    public static class ListHelper
    {
        public static IToolBase ById(this List<IToolBase> list, Guid id)
        {
            return list.Find(tool => tool.ToolId == id);
        }
    }
}
