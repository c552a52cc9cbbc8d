using System.Collections;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    /// <summary>
    /// Manages the open module forms of one display type; registered with the kernel per
    /// display type.
    /// </summary>
    public interface IFormManager
    {
        /// <summary>The open forms (values implement IModuleBaseForm).</summary>
        Hashtable Forms { get; }
        /// <summary>The form that has the focus, or null.</summary>
        IModuleBaseForm ActiveForm { get; }
        /// <summary>The standard actions the active form supports.</summary>
        DefaultAction GetCurrentDefaultActions();
        /// <summary>The navigation directions the active form can go.</summary>
        NavigateAction GetCurrentNavigationActions();
        /// <summary>Returns whether a form handled the tool event.</summary>
        bool ToolClicked(ToolEvent te);
    }
}
