using System;

namespace Rallerel.ErrorSys
{
    /// <summary>
    /// Blöcke, die LogFile.GenAll in die LogInformationen schreibt; der allgemeine Block steht immer darin.
    /// </summary>
    [Flags]
    public enum LogAttribute
    {
        /// <summary>Exception mit Meldung und Quelle.</summary>
        ExceptionInfo = 1,
        /// <summary>Stack des aktuellen Aufrufs.</summary>
        StackTraceAll = 2,
        /// <summary>Stack der Exception.</summary>
        StackTrace = 4,
        /// <summary>Angaben zur Hauptassembly.</summary>
        AssemblyInfo = 8,
        /// <summary>Angaben zum Rechner.</summary>
        HostInfo = 16,
        /// <summary>Geladene Assemblys.</summary>
        LoadAssembly = 32,
        /// <summary>Umgebung.</summary>
        Env = 64,
        /// <summary>Exception mit ihrem Stack.</summary>
        Exception = ExceptionInfo | StackTrace,
        /// <summary>Basisinformationen ohne Exception.</summary>
        Info = AssemblyInfo | HostInfo,
        /// <summary>Alle Blöcke.</summary>
        All = ExceptionInfo | StackTraceAll | StackTrace | AssemblyInfo | HostInfo | LoadAssembly | Env
    }
}
