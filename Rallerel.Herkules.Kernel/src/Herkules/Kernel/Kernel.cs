/*
 * Kernel is a process-wide singleton that gives the rest of the application its managers and
 * routes toolbar events. On first use of Instance, the constructor installs the exception manager
 * and hooks application exit, so modules stop when the Windows Forms loop ends. Most managers are
 * built the first time their property is read. A few are built with the instance and can be
 * replaced through setters. The public methods reach behind the interfaces by casting to the
 * kernel's concrete manager classes. A tool click goes to the tool itself first, and then to each
 * manager in turn until one of them handles it.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using Rallerel.Herkules.SharedInterfaces;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.Kernel.Factorys;
using Rallerel.Herkules.SharedInterfaces.Modules;
using System.Windows.Forms;
using System.Reflection;
using Rallerel.Herkules.SharedInterfaces.Factorys;
using Rallerel.Herkules.Kernel.DataBase;
using System.Security.Cryptography;
using Rallerel.Herkules.SharedInterfaces.DataBase;
using Rallerel.Herkules.Dto;
using Rallerel.Herkules.Kernel.GUI;
using Rallerel.Herkules.IErrorSys;
using Rallerel.Herkules.SharedInterfaces.Network;
using Rallerel.Herkules.SharedInterfaces.License;
using Rallerel.IOEngineFrame;
using Rallerel.Herkules.SharedInterfaces.Workflow;
using System.IO;
using Rallerel.Herkules.SharedInterfaces.Documents;
using Rallerel.Herkules.SharedInterfaces.Logon;
using Rallerel.Herkules.SharedInterfaces.Permissions;
using Rallerel.Herkules.SharedInterfaces.Options;

namespace Rallerel.Herkules.Kernel
{
	/// <summary>
	/// Only one instance exists, because the constructor is private and Instance is the only place
	/// it is created.
	/// </summary>
	public class Kernel : IKernelMain
	{
		#region private membervariablen
		private static Kernel _instance;

		private Rallerel.Herkules.IErrorSys.IExceptionManager _exceptionManager;
		private GuiManager _guiManager;
		/// <summary>
		/// Built with the instance, so it is never null unless the setter assigns null.
		/// LoadPresentationLayers relies on it being the kernel's own FormFactoryManager class.
		/// </summary>
		private Rallerel.Herkules.SharedInterfaces.Factorys.IFormFactoryManager _formFactoryManager = new Rallerel.Herkules.Kernel.Factorys.FormFactoryManager();
		private Rallerel.Herkules.Kernel.Options.OptionManager _optionManager;
		private Rallerel.Herkules.Kernel.Modules.ModuleManager _moduleManager;
		public Rallerel.Herkules.Kernel.DataBase.DataBaseManager _dataBaseManager;
		private INetworkCommunicationsManager _networkCommunicationsManager;
		private ILizenzManager _lizenzManager;
		private IApplicationEnvironment _applicationEnvironment;
		private IPermissionManager _permissionManager;
		private IWorkflowManager _workflowManager;
		private IFileOpenManager _fileOpenManager;
		private ILogonManager _logonManager;
        private Rallerel.Herkules.SharedInterfaces.Kernel.IApplicationMain application = new Application();
        private Rallerel.Herkules.SharedInterfaces.Logging.ILoggingProvider _logging;
        /// <summary>
        /// These three are created when the singleton is built, not on first access, and have no
        /// setters.
        /// </summary>
        private ApplicationFunctionManager _applicationFunctions = new ApplicationFunctionManager();
        private CommandConsole _Console = new CommandConsole();
        private Rallerel.Herkules.Kernel.MostRecentlyUsedTasks.MostRecentlyUsedTaskManager _MRUTaskManager = new Rallerel.Herkules.Kernel.MostRecentlyUsedTasks.MostRecentlyUsedTaskManager();
		#endregion


		#region private methoden

		/// <summary>
		/// Field initializers have already run by now. Reading the ExceptionManager property
		/// creates the exception manager before Install is called on it.
		/// </summary>
		private Kernel()
		{
			System.Windows.Forms.Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
			ExceptionManager.Install();
		}

		/// <summary>
		/// Reads ModuleManager through its property, so a module manager is created at exit even if
		/// none was used before.
		/// </summary>
		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			StopModules();
		}

		#endregion

		#region öffentliche properties

		/// <summary>
		/// Creates the kernel on first read and returns the same object afterwards.
		/// </summary>
		public static Kernel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new Kernel();
				}

				return _instance;
			}
		}

		public Rallerel.Herkules.IErrorSys.IExceptionManager ExceptionManager
		{
			get
			{
				if (_exceptionManager == null)
				{
					_exceptionManager = new Rallerel.ErrorSys.TorreviaExceptionManager();
				}

				return _exceptionManager;
			}
		}

		public Rallerel.Herkules.SharedInterfaces.GUI.IGuiManager GUIManager
		{
			get
			{
				if (_guiManager == null)
				{
					_guiManager = new GuiManager();
				}

				return _guiManager;
			}
		}

		/// <summary>
		/// Replacing this with an object that is not the kernel's FormFactoryManager class makes
		/// LoadPresentationLayers throw InvalidCastException.
		/// </summary>
		public Rallerel.Herkules.SharedInterfaces.Factorys.IFormFactoryManager FormFactoryManager
		{
			get
			{
				return _formFactoryManager;
			}
			set
			{
				_formFactoryManager = value;
			}
		}

		public Rallerel.Herkules.SharedInterfaces.Options.IOptionManager OptionManager
		{
			get
			{
				if (_optionManager == null)
				{
					_optionManager = new Rallerel.Herkules.Kernel.Options.OptionManager();
				}

				return _optionManager;
			}
		}

		public Rallerel.Herkules.SharedInterfaces.Modules.IModuleManager ModuleManager
		{
			get
			{
				if (_moduleManager == null)
				{
					_moduleManager = new Rallerel.Herkules.Kernel.Modules.ModuleManager();
				}

				return _moduleManager;
			}
		}

		public Rallerel.Herkules.SharedInterfaces.DataBase.IDataBaseManager DataBaseManager
		{
			get
			{
				if (_dataBaseManager == null)
				{
					_dataBaseManager = new Rallerel.Herkules.Kernel.DataBase.DataBaseManager();
				}

				return _dataBaseManager;
			}
		}

		public INetworkCommunicationsManager NetworkCommunicationsManager
		{
			get
			{
				if (_networkCommunicationsManager == null)
				{
					_networkCommunicationsManager = new Rallerel.Herkules.Kernel.Network.NetworkCommunicationsManager();
				}

				return _networkCommunicationsManager;
			}
		}

		public ILizenzManager LizenzManager
		{
			get
			{
				if (_lizenzManager == null)
				{
					_lizenzManager = new Rallerel.Herkules.Kernel.License.LizenzManager();
				}

				return _lizenzManager;
			}
		}

		public IApplicationEnvironment ApplicationEnvironment
		{
			get
			{
				if (_applicationEnvironment == null)
				{
					_applicationEnvironment = new ApplicationEnvironment();
				}

				return _applicationEnvironment;
			}
		}

		public IPermissionManager PermissionManager
		{
			get
			{
				if (_permissionManager == null)
				{
					_permissionManager = new Rallerel.Herkules.Kernel.Permissions.PermissionManager();
				}

				return _permissionManager;
			}
		}


		/// <summary>
		/// If no workflow assembly or matching type is found, the field stays null. Each later read
		/// then scans for the DLL again and returns null.
		/// </summary>
		public IWorkflowManager WorkflowManager
		{
			get
			{
				if (_workflowManager == null)
				{
					_workflowManager = GetWorkflowManager();
				}

				return _workflowManager;
			}
		}

		public IFileOpenManager FileOpenManager
		{
			get
			{
				if (_fileOpenManager == null)
				{
					_fileOpenManager = new Rallerel.Herkules.Kernel.Documents.FileOpenManager();
				}

				return _fileOpenManager;
			}
		}

		public Rallerel.Herkules.SharedInterfaces.Logon.ILogonManager LogonManager
		{
			get
			{
				if (_logonManager == null)
				{
					_logonManager = new Rallerel.Herkules.Kernel.LogOn.LogonManager();
				}

				return _logonManager;
			}
		}

		#endregion

		#region öffentliche methoden

		/// <summary>
		/// The cast needs the current FormFactoryManager to be the kernel's concrete class; the
		/// interface does not expose this call.
		/// </summary>
		public void LoadPresentationLayers()
		{
			((Rallerel.Herkules.Kernel.Factorys.FormFactoryManager)FormFactoryManager).LoadPresentationLayers();
		}

		public void LoadDataAccessLayers()
		{
			((Rallerel.Herkules.Kernel.DataBase.DataBaseManager)DataBaseManager).LoadDataAccessLayers();
		}

		public void StartModules()
		{
			((Rallerel.Herkules.Kernel.Modules.ModuleManager)ModuleManager).StartModuleLoading();
		}

		/// <summary>
		/// Worker threads are stopped before module loading is stopped. The same method also runs
		/// from the application exit handler.
		/// </summary>
		public void StopModules()
		{
			((Rallerel.Herkules.Kernel.Modules.ModuleManager)ModuleManager).StopWorkerThreads();
			((Rallerel.Herkules.Kernel.Modules.ModuleManager)ModuleManager).StopModuleLoading();
		}

		/// <summary>
		/// Wraps the tool and event index in a ToolEvent and sends it down the same routing path as
		/// the overload below.
		/// </summary>
		public void ToolClicked(IToolBase Tool, ToolEvents EventIndex)
		{
			ToolEvent te = new ToolEvent();
			te.Tool = Tool;
			te.EventIndex = EventIndex;
			ToolClicked(te);
		}

		/// <summary>
		/// The tool is looked up by ToolId among the tools the toolbar manager has created. An
		/// unknown id, or a tool whose UpdateUI is set, is ignored. A handler that returns false
		/// passes the event on: the tool itself, then the form manager, then the nav panel manager,
		/// and finally the module manager.
		/// </summary>
		public void ToolClicked(SharedInterfaces.GUI.ToolEvent te)
		{
			SharedInterfaces.GUI.IToolBase tool = SharedInterfaces.GUI.ListHelper.ById(GUIManager.ToolBarManager.CreatedTools, te.Tool.ToolId);
			if (tool != null && !tool.UpdateUI)
			{
                if (!te.Tool.RaiseToolClicked())
                {
					if (!GUIManager.FormManager.ToolClicked(te))
					{
						if (!GUIManager.NavPanelManager.ToolClicked(te))
						{
							ModuleManager.ToolClicked(te);
						}
					}
                }
			}
		}

		/// <summary>
		/// Stores the form manager in the static FormManagerStorage under the given display type;
		/// the kernel keeps no reference of its own.
		/// </summary>
		public void AddFormManager(IFormManager formManager, DisplayType displayType)
		{
			FormManagerStorage.AddFormManager(formManager, displayType);
		}
		#endregion

		#region private methods
		/// <summary>
		/// Looks only in the folder of the executing assembly, for a file named
		/// WorkflowManager.dll, and returns null if that file is missing.
		/// </summary>
		private Assembly GetWorkflowMannagerAssembly()
		{
			string sPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string sFile = Path.Combine(sPath, "WorkflowManager.dll");

			if (File.Exists(sFile))
			{
				return Assembly.LoadFile(sFile);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Every type whose interfaces include one named IWorkflowManager is instantiated, so the
		/// last match in GetTypes order wins. The match is made by name alone. If the new object
		/// does not cast to this IWorkflowManager, as gives null, which overwrites any earlier
		/// match. Activator.CreateInstance needs a public parameterless constructor.
		/// </summary>
		private IWorkflowManager GetWorkflowManager()
		{
			IWorkflowManager wm = null;

			Assembly a = GetWorkflowMannagerAssembly();
			if (a != null)
			{
				Type[] types = a.GetTypes();
				for (int i = 0; i < types.Length; i++)
				{
					Type type = types[i];
					if (type.GetInterface("IWorkflowManager") != null)
					{
						wm = Activator.CreateInstance(type) as IWorkflowManager;
					}
				}
			}

			return wm;
		}
		#endregion


        /// <summary>
        /// Starts as a new Application created with the kernel and can be swapped through the
        /// setter.
        /// </summary>
        public IApplicationMain Application
        {
            get { return application; }
            set { application = value; }
        }
        /// <summary>
        /// Created on first read, like the managers above. It has no setter.
        /// </summary>
        public Rallerel.Herkules.SharedInterfaces.Logging.ILoggingProvider Logging
        {
            get
            {
                if (_logging == null)
                {
                    _logging = new Rallerel.Herkules.Kernel.Logging.LoggingProvider();
                }
                return _logging;
            }
          
        }
        public ApplicationFunctionManager ApplicationFunctions
        {
            get { return _applicationFunctions; }
        }
        public Rallerel.Herkules.SharedInterfaces.Kernel.IConsole Console
        {
            get { return _Console; }
        }
        public Rallerel.Herkules.SharedInterfaces.MostRecentlyUsedTasks.IMostRecentlyUsedTaskManager MRUTaskManager
        {
            get { return _MRUTaskManager; }
        }
    }
}
