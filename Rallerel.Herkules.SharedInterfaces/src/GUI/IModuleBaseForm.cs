/*
 * Defines what a module form offers its host: a caption with a change event, tool event handling,
 * cancellable closing, a result object, and optional capabilities such as navigation, save, print,
 * undo, refresh, export, import and layout customization. Each capability pairs a Supports flag
 * with a Do method, so a host can read the flag before enabling a button and calling the method.
 * UpdateToolBarButtonStates is the hook for refreshing those states. Dock, size, icon, tag and the
 * Controls collection mirror members of a Windows Forms Control.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using System.Windows.Forms;
using System.Drawing;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public interface IModuleBaseForm
    {
        string Caption { get;set;}
        event EventHandler OnCaptionChanged;

        bool HandleEvent(ToolEvent te);

        /// <summary>
        /// Pairs with OnFormClosing, whose CancelEventHandler lets a subscriber set Cancel. The
        /// bool return reports the outcome to whoever started the close.
        /// </summary>
        bool RaiseOnFormClosing();
        event System.ComponentModel.CancelEventHandler OnFormClosing;

        object ResultObject { get; }

        Command DefaultFormStartCommand { get; }
        Command FormInstanceStartCommand { get; }

        ErrorProvider FormErrorProvider { get; }

        ContextMenu[] ContextMenus { get; set; }

        Control.ControlCollection Controls { get; }

        bool SupportsNavigate { get; }
        bool CanNavigateFirst { get; }
        bool CanNavigatePrevius { get; }
        bool CanNavigateNext { get; }
        bool CanNavigateLast { get; }
        void DoNavigateFirst();
        void DoNavigatePrevius();
        void DoNavigateNext();
        void DoNavigateLast();

        bool SupportsSave { get; }
        void DoSave();
        event System.EventHandler OnDoSave;

        bool SupportsSaveAs { get; }
        event EventHandler OnDoSaveAs;
        void DoSaveAs();

        bool SupportsPrinting { get; }
        void DoPrint();

        bool SupportsPrintPreview { get; }
        void DoPrintPreview();

        bool SupportsUndo { get; }
        void DoUndo();

        bool SupportsRedo { get; }
        void DoRedo();

        bool SupportsRefresh { get; }
        void DoRefresh();

        bool SupportsExport { get; }
        void DoExport();

        bool SupportsImport { get; }
        void DoImport();

        bool SupportsLayoutCustimize { get; }
        bool IsInLayoutCustimizeMode { get; }
        void ToggleLayoutCustimizeMode();
        void DoSaveCustomLayout();
        event EventHandler OnDoSaveCustomLayout;

        DockStyle Dock { get; set; }
        void UpdateToolBarButtonStates();
        int Height { get; set; }
        int Width { get; set; }

        Image Image { get; set; }
        Icon Icon { get; set; }
        event EventHandler OnClose;
        Guid FormId { get; set; }
        IModuleBaseForm ParentForm { get; set; }
        object Tag { get; set; }
    }
}
