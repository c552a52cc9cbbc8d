using System;
using Rallerel.Herkules.SharedInterfaces.Kernel;
namespace Rallerel.Herkules.Kernel
{
   /// <summary>
   /// Stellt eine Standard-Console zur Verfügung.
   /// </summary>
   public class CommandConsole : IConsole
   {
      /// <summary>
      /// Wird aufgerufen, nachdem ein Befehl ausgeführt werden soll.
      /// </summary>
      public event EventHandler<CommandEventArgs> OnExecuteCommand;
      /// <summary>
      /// Führt einen Befehl aus.
      /// </summary>
      /// <param name="command">Der auszuführende Befehl.</param>
      public void RunCommand(Command command)
      {
         if (OnExecuteCommand != null)
         {
            // Without subscribers the command is dropped silently. All handlers receive the same
            // CommandEventArgs instance.
            OnExecuteCommand(this,new CommandEventArgs(command));
         }
      }
   }
}
