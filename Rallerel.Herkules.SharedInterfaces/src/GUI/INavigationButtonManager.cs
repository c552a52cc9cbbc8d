/*
 * Holds the navigation toolbar and the FirstButton, PreviusButton, NextButton and LastButton
 * tools, all settable.
 */
namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public interface INavigationButtonManager
    {
        IToolBarBase NavigationToolBar { get; set; }

        IToolBase FirstButton { get; set; }
        IToolBase PreviusButton { get; set; }
        IToolBase NextButton { get; set; }
        IToolBase LastButton { get; set; }
    }
}
