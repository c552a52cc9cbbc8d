/*
 * Defines the toolbar layer: wrappers for toolbars and tools, and a manager that registers tool
 * descriptions, creates tools and exposes default buttons, navigation buttons and the file-new
 * menu. The wrappers expose ids, visibility, enabled state, tooltips and a click event. They type
 * the underlying control as object, which keeps any concrete toolbar class out of the contract,
 * though SuperToolTip still comes from DevExpress.Utils. ToolType numbers the kinds of tool from 0
 * to 6.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public enum ToolType
    {
        Button = 0,
        StateButton = 1,
        DropDownList = 2,
        ColorPicker = 3,
        FontSelect = 4,
        ControlContainer = 5,
        PopupMenu = 6
    }
    /// <summary>
    /// Each value is a single bit, so they combine: First | Last gives 9, and None (0) is the empty
    /// set.
    /// </summary>
    [Flags]
    public enum NavigateAction
    {
        None = 0,
        First = 1,
        Previus = 2,
        Next = 4,
        Last = 8
    }
    public interface IToolBarBase
    {
        object ToolBar { get; }
        Guid ToolBarId { get;}
        bool Visible { get; set;}
        object Tag { get; set; }
    }
    public interface IToolBase
    {
        object Tool { get; }
        Guid ToolId { get;}
        bool Visible { get; set;}
        bool Enabled { get; set;}
        bool UpdateUI { get; set; }
        object Tag { get; set; }
        string ToolTip { get; set; }

        SuperToolTip SuperToolTip { get; set; }
        string Description { get; set; }

        bool ToolHasEventsRegisterd();
        bool RaiseToolClicked();
        event EventHandler<EventArgs> ToolClicked;

    }

    public enum ToolEvents
    {
        Clicked = 0,
        ValueChanged = 1
    }

    public interface IToolBarManager
    {
        /// <summary>
        /// Registration takes ToolDisplayProperties, listed in RegisteredTools. CreateTool takes an
        /// IToolBase, listed in CreatedTools, with OnAfterToolCreated as the matching event.
        /// </summary>
        void RegisterTool(ToolDisplayProperties tool);
        void CreateTool(IToolBase tool);

        List<ToolDisplayProperties> RegisteredTools { get; }

        event EventHandler<AfterToolCreateEventArgs> OnAfterToolCreated;
        List<IToolBase> CreatedTools { get; }

        void UpdateButtonStates();

        IDefaultButtonManager DefaultButtons { get; }
        INavigationButtonManager NavigationButtons { get; }

        ContextMenu FileNewMenu { get; }

    }
}
