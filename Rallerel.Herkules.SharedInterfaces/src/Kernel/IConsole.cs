/*
 * Accepts commands through RunCommand and declares OnExecuteCommand carrying CommandEventArgs.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Kernel
{
    public interface IConsole
    {
        event EventHandler<CommandEventArgs> OnExecuteCommand;

        void RunCommand(Command command);
    }
}
