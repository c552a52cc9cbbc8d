/*
 * An option editor is a module form that also carries an option id, its value as a string, a
 * category order index and a value-changed event. The two delegates type a factory for such
 * controls and the handler for their value changes.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.GUI.OptionControls
{
    public delegate IOptionControl CreateOptionControlEventHandler(object sender, CreateOptionControlEventArgs ea);
    public delegate void OptionValueChangedEventHandler(object sender, OptionValueChangedEventArgs ea);
    
    public interface IOptionControl : IModuleBaseForm
    {
        string OptionValue { get;set;}
        Guid OptionId { get; set; }
        event OptionValueChangedEventHandler OnValueChanged;
        int CategoryOrderIndex { get; }
    }
}
