/*
 * Describes a status dialog with caption, status text and two progress bar modes,
 * MarquedProgressBarVisible and ProgressBarVisible. The latter is driven by ProgressBarPosition
 * against ProgressBarMax. StatusThread exposes a read-only Thread.
 */
using System.Threading;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public enum StatusDisplayStyle
    {
        Loading,
        Saving,
        ServerTransmission,
        Exporting,
        Importing,
        TimeWait
    }

    public interface IStatusDialog
    {
        string Caption { get; set; }
        string StatusText { get; set; }
        bool MarquedProgressBarVisible { get; set; }
        bool ProgressBarVisible { get; set; }
        int ProgressBarPosition { get; set; }
        int ProgressBarMax { get; set; }

        Thread StatusThread { get;}
    }
}
