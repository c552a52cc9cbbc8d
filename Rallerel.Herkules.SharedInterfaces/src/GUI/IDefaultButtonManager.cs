/*
 * Declares a holder for the standard toolbar and one settable tool per standard action.
 */
namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    /// <summary>
    /// Holds the standard toolbar and its standard buttons.
    /// </summary>
    public interface IDefaultButtonManager
    {
        IToolBarBase DefaultToolBar { get; set; }
        /// <summary>
        /// One property per non-None DefaultAction flag, Save to Import; Update and UpdateAs share
        /// Save and SaveAs values.
        /// </summary>
        IToolBase SaveButton { get; set; }
        IToolBase SaveAsButton { get; set; }
        IToolBase PrintButton { get; set; }
        IToolBase PrintPreviewButton { get; set; }
        IToolBase UndoButton { get; set; }
        IToolBase RedoButton { get; set; }
        IToolBase RefreshButton { get; set; }
        IToolBase ExportButton { get; set; }
        IToolBase ImportButton { get; set; }
    }
}
