using System;

namespace Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks
{
    /// <summary>
    /// A task that can be run again; recently used tasks are kept by CommandId.
    /// </summary>
    [Serializable]
    public class FrameworkCommand
    {
        private Guid _commandId;
        private string _displaytext;

        public FrameworkCommand()
        {
        }

        public FrameworkCommand(Guid commandId, string displaytext)
        {
            _commandId = commandId;
            _displaytext = displaytext;
        }

        public Guid CommandId { get { return _commandId; } set { _commandId = value; } }
        /// <summary>Text shown to the user.</summary>
        public string Displaytext { get { return _displaytext; } set { _displaytext = value; } }
    }
}
