/*
 * Exposes modules in a Hashtable, declares LoadingModule and accepts tool events. ModuleType is a
 * bit set: Default is POSModule | BackOfficeModule = 1 | 2 = 3, and All adds AdministrationModule
 * (4) for 7.
 */
using System;
using System.Collections;
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.Herkules.SharedInterfaces.Modules
{
    [Flags]
    public enum ModuleType
    {
        None = 0,
        POSModule = (1 << 0),
        BackOfficeModule = (1 << 1),
        AdministrationModule = (1 << 2),
        Default = (ModuleType.POSModule | BackOfficeModule),
        All = (ModuleType.Default | AdministrationModule)
    };

    public interface IModuleManager
    {
        Hashtable Modules { get; }
        event EventHandler LoadingModule;
        void ToolClicked(ToolEvent te);
    }
}
