using System;
using Rallerel.Herkules.SharedInterfaces.Options;

namespace Rallerel.Herkules.SharedInterfaces.GUI.OptionControls
{
    /// <summary>
    /// Names the option a control is to be created for.
    /// </summary>
    public class CreateOptionControlEventArgs : EventArgs
    {
        private Option _option;

        public CreateOptionControlEventArgs(Option option)
        {
            _option = option;
        }

        public Option Option { get { return _option; } }
    }

    /// <summary>
    /// Carries the new value of an option control.
    /// </summary>
    public class OptionValueChangedEventArgs : EventArgs
    {
        private Guid _optionId;
        private string _optionValue;

        public OptionValueChangedEventArgs(Guid optionId, string optionValue)
        {
            _optionId = optionId;
            _optionValue = optionValue;
        }

        public Guid OptionId { get { return _optionId; } }
        public string OptionValue { get { return _optionValue; } }
    }
}
