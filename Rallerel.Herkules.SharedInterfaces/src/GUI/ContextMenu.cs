namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    using System;
    using System.Collections;

    /// <summary>
    /// Abstraction of the Contextmenu.
    /// </summary>
    public class ContextMenu
    {
        private Guid _contextMenuId;
        private string _name;
        /// <summary>
        /// Null until the first AddEntry call or an explicit assignment, so readers must handle a
        /// null array.
        /// </summary>
        private ContextMenuEntry[] _menuEntrys;

        /// <summary>
        /// Unique ID
        /// </summary>
        public Guid ContextMenuId
        {
            get { return _contextMenuId; }
            set { _contextMenuId = value; }
        }

        /// <summary>
        /// Display Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Array of Entrys
        /// </summary>
        public ContextMenuEntry[] MenuEntrys
        {
            get { return _menuEntrys; }
            set { _menuEntrys = value; }
        }

        /// <summary>
        /// Builds a new array one element longer and replaces MenuEntrys, so an array a caller
        /// obtained earlier keeps its old contents. Duplicates and nulls are accepted. Each call
        /// copies all existing entries, so adding n entries one by one costs O(n²).
        /// </summary>
        public void AddEntry(ContextMenuEntry entry)
        {
            ArrayList _entryList = new ArrayList();
            if (this.MenuEntrys != null) _entryList.AddRange(this.MenuEntrys);
            _entryList.Add(entry);
            this.MenuEntrys = (ContextMenuEntry[])_entryList.ToArray(typeof(ContextMenuEntry));
        }
    }

    public class ContextMenuEntry
    {
        private bool _visible;
        private bool _beginGroup;
        private Guid _toolId;

        /// <summary>
        /// Leaves Visible and BeginGroup false and ToolId at Guid.Empty.
        /// </summary>
        public ContextMenuEntry()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="toolId">The AktionsId.</param>
        /// <param name="visible">Is this Entry displayed</param>
        public ContextMenuEntry(Guid toolId, bool visible)
        {
            this.Visible = visible;
            this.ToolId = toolId;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="toolId">The AktionsId</param>
        /// <param name="visible">Is this Entry displayed</param>
        /// <param name="beginGroup">Is this entry is the start of a new Group (Insert seperator)</param>
        public ContextMenuEntry(Guid toolId, bool visible, bool beginGroup)
        {
            this.Visible = visible;
            this.ToolId = toolId;
            this.BeginGroup = beginGroup;
        }

        /// <summary>
        /// Displayed Entry
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Is this entry is the start of a new Group (Insert seperator)
        /// </summary>
        public bool BeginGroup
        {
            get { return _beginGroup; }
            set { _beginGroup = value; }
        }

        /// <summary>
        /// The unique identifier of the entry (can also be a Tool, a plugin or else)
        /// </summary>
        public Guid ToolId
        {
            get { return _toolId; }
            set { _toolId = value; }
        }
    }
}
