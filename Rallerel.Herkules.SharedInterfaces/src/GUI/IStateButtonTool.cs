/*
 * Extends IToolBase with a settable Checked state for two-state tools.
 */
namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public interface IStateButtonTool:IToolBase
    {
        bool Checked { get; set; }
    }
}
