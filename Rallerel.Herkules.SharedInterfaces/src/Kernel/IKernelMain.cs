/*
 * Gathers every application service behind one interface: exceptions, GUI, form factories,
 * options, modules, database, network, license, permissions, workflow, file opening, logon, the
 * application itself, logging, application functions, console and recently used tasks. Each member
 * is get-only, so holders of an IKernelMain can reach any manager but cannot replace one through
 * this interface.
 */
using System;

using Rallerel.Herkules.SharedInterfaces;
using Rallerel.Herkules.IErrorSys;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.SharedInterfaces.Factorys;
using Rallerel.Herkules.SharedInterfaces.Options;
using Rallerel.Herkules.SharedInterfaces.Modules;
using Rallerel.Herkules.SharedInterfaces.DataBase;
using Rallerel.Herkules.SharedInterfaces.Network;
using Rallerel.Herkules.SharedInterfaces.License;
using Rallerel.Herkules.SharedInterfaces.Workflow;
using Rallerel.Herkules.SharedInterfaces.Permissions;
using Rallerel.Herkules.SharedInterfaces.Documents;
using Rallerel.Herkules.SharedInterfaces.Logon;
using Rallerel.Herkules.SharedInterfaces.Logging;
using Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks;

namespace Rallerel.Herkules.SharedInterfaces.Kernel
{
    public interface IKernelMain
    {
        /// <summary>
        /// ApplicationEnvironment and Application both declare ApplicationId and ApplicationName,
        /// so the same values are reachable two ways.
        /// </summary>
        IApplicationEnvironment ApplicationEnvironment { get; }
        IExceptionManager ExceptionManager { get; }
        IGuiManager GUIManager { get;}
        IFormFactoryManager FormFactoryManager { get; }
        IOptionManager OptionManager { get; }
        IModuleManager ModuleManager { get; }
        IDataBaseManager DataBaseManager { get; }
        INetworkCommunicationsManager NetworkCommunicationsManager { get; }
        ILizenzManager LizenzManager { get; }
        IPermissionManager PermissionManager { get; }
        IWorkflowManager WorkflowManager { get; }
        IFileOpenManager FileOpenManager { get; }
        ILogonManager LogonManager { get; }
        IApplicationMain Application { get; }
        ILoggingProvider Logging { get; }
        ApplicationFunctionManager ApplicationFunctions { get; }

        IConsole Console { get; }

        IMostRecentlyUsedTaskManager MRUTaskManager { get; }
    }
}
