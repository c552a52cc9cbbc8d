using System;
using Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks;

namespace Rallerel.Herkules.SharedInterfaces.Kernel
{
    /// <summary>
    /// A command run through the console or used to start a form; as a FrameworkCommand it can
    /// be recorded as a recently used task.
    /// </summary>
    [Serializable]
    public class Command : FrameworkCommand
    {
        public Command()
        {
        }

        public Command(Guid commandId, string displaytext)
            : base(commandId, displaytext)
        {
        }
    }

    /// <summary>
    /// Carries the command to run.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        private Command _command;

        public CommandEventArgs(Command command)
        {
            _command = command;
        }

        public Command Command { get { return _command; } }
    }
}
