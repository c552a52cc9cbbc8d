/*
 * Loads business-layer modules from assemblies in a folder, creates each type named by a
 * BusinessLayerAttribute that derives from ModuleBase, and stores it by module id. LoadModules
 * runs the whole startup in order: load every matching file, let each module register options and
 * rights, load and store option and permission values, then register the GUI and start worker
 * threads for modules whose type shares a flag with ModuleTypes. StopWorkerThreads and ToolClicked
 * afterwards reach every loaded module, whatever its type.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using Rallerel.Herkules.SharedInterfaces.Modules;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using Rallerel.Herkules.SharedInterfaces.Attributes;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.SharedInterfaces.DataBase;

namespace Rallerel.Herkules.Kernel.Modules
{
    public class ModuleManager : IModuleManager
    {
        #region IModuleManager Members
        /// <summary>
        /// Maps ModuleId to ModuleBase. Hashtable enumeration order is unspecified, so the loops
        /// below visit modules in no fixed order.
        /// </summary>
        private Hashtable moduleList;
        private string sBasePath;
        private string sModuleSuffix;
        public event EventHandler LoadingModule;

        /// <summary>
        /// Gets the modules.
        /// </summary>
        /// <value>The modules.</value>
        public Hashtable Modules
        {
            get
            {
                return moduleList;
            }
        }

        /// <summary>
        /// Gets or sets the base path for the modules to load.
        /// </summary>
        /// <value>The base path.</value>
        public string BasePath
        {
            get
            {
                return sBasePath;
            }
            set
            {
                sBasePath = value;
            }
        }

        /// <summary>
        /// Gets or sets the module suffix.
        /// </summary>
        /// <value>The module suffix.</value>
        public string ModuleSuffix
        {
            get
            {
                return sModuleSuffix;
            }
            set
            {
                sModuleSuffix = value;
            }
        }
        /// <summary>
        /// Filter mask compared against each module's ModuleType before GUI registration and worker
        /// thread start.
        /// </summary>
        ModuleType _moduleTypes = ModuleType.Default;
        /// <summary>
        /// Gets or sets the module types.
        /// </summary>
        /// <value>The module types.</value>
        public ModuleType ModuleTypes
        {
            get
            {
                return _moduleTypes;
            }
            set
            {
                _moduleTypes = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleManager"/> class.
        /// </summary>
        public ModuleManager()
        {
            moduleList = new Hashtable();
            // By default *.dll files are read from a Bl folder beside this assembly. Set BasePath
            // and ModuleSuffix before loading starts to change this.
            BasePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Bl");
            ModuleSuffix = "dll";
        }
        /// <summary>
        /// Starts the module loading.
        /// </summary>
        public void StartModuleLoading()
        {
            LoadModules();
        }
        /// <summary>
        /// Stops the module loading.
        /// </summary>
        public void StopModuleLoading()
        {
        }
        /// <summary>
        /// Loads the modules.
        /// </summary>
        public void LoadModules()
        {
            // If the folder is missing, no module is loaded, and neither the GUI nor the worker
            // threads are started.
            if (Directory.Exists(BasePath))
            {
                // With the default suffix the pattern is "*.dll".
                string[] sl = Directory.GetFiles(BasePath, "*." + ModuleSuffix); 

                foreach (string sAssName in sl)
                {
                    LoadModule(sAssName);
                }
                // Runs after every file is loaded, so all modules have registered their options
                // and rights before the values below are loaded and stored.
                StartOptions();
                // A NoDataBaseException skips the remaining calls in this block, but startup still
                // goes on to the GUI and the worker threads.
                try
                {
                    Kernel.Instance.OptionManager.LoadDataValues();
                    Kernel.Instance.PermissionManager.StoreDataValues();
                    Kernel.Instance.PermissionManager.LoadDataValues();
                    Kernel.Instance.OptionManager.StoreDataValues();
                    Kernel.Instance.PermissionManager.StoreDataValues();
                }
                catch (NoDataBaseException)
                {
                }

                StartUserInterface();

                StartWorkerThreads();
            }
        }
        /// <summary>
        /// Loads the module.
        /// </summary>
        /// <param name="moduleName">Name of the module.</param>
        public void LoadModule(string moduleName)
        {
            try
            {
                // A file that is not a managed assembly throws BadImageFormatException, which is
                // swallowed so that file is skipped. Any other exception propagates and ends
                // LoadModules.
                Assembly assm = Assembly.LoadFrom(moduleName);
                object[] attributes = assm.GetCustomAttributes(typeof(BusinessLayerAttribute), true);
                if (attributes.Length > 0)
                    foreach (BusinessLayerAttribute attribute in attributes)
                    {
                        // GetType returns null when the name is not found in this assembly. Such
                        // entries are skipped, as are non-public types, non-classes and types not
                        // derived from ModuleBase.
                        Type businessModule = assm.GetType(attribute.BusinessLayerTypeName);
                        if (businessModule != null
                            && businessModule.IsPublic
                            && businessModule.IsClass
                            && businessModule.IsSubclassOf(typeof(ModuleBase)))
                        {
                            // Activator.CreateInstance needs a public parameterless constructor on
                            // the module type.
                            ModuleBase bLObject = (ModuleBase)Activator.CreateInstance(businessModule);
                            // Listeners are told the module name before the module is added to the
                            // table.
                            if (LoadingModule != null)
                            {
                                ModuleEventArgs mEventArgs = new ModuleEventArgs();
                                mEventArgs.ModuleName = bLObject.ModuleName;
                                LoadingModule(this, mEventArgs);
                            }
                            // A second module with the same ModuleId throws ArgumentException
                            // here. That exception is not caught, so it ends LoadModules.
                            Modules.Add(bLObject.ModuleId, bLObject);
                            bLObject.RegisterKernel(Kernel.Instance, false);
                        }
                    }
            }
            catch (BadImageFormatException)
            {
            }
        }
        void StartUserInterface()
        {
            foreach (DictionaryEntry de in Modules)
            {
                ModuleBase mod = (ModuleBase)de.Value;
                // Only modules whose type passes the ModuleTypes mask get their GUI registered.
                if (CheckModuleTypeFlags(mod.ModuleType, ModuleTypes))
                    mod.RegisterGUI(Kernel.Instance.GUIManager);
            }
        }

        void StartOptions()
        {
            foreach (DictionaryEntry de in Modules)
            {
                ModuleBase mod = (ModuleBase)de.Value;
                // Every loaded module registers options and rights, with no type filter.
                mod.RegisterOptions(Kernel.Instance.OptionManager);
                mod.RegisterRights(Kernel.Instance.PermissionManager);
            }
        }
        /// <summary>
        /// Проверка корректности разрядов.
        /// </summary>
        public bool CheckModuleTypeFlags(ModuleType Mask, ModuleType flg)
        {
            // True when the two values share any bit. For example, 0101 & 0100 = 0100, so the
            // result is true, while 0001 & 0100 = 0 gives false. If either value is zero, the
            // result is always false.
            return ((Mask & flg) != 0);
        }
        /// <summary>
        /// Starts the worker threads.
        /// </summary>
        public void StartWorkerThreads()
        {
            foreach (DictionaryEntry de in Modules)
            {
                ModuleBase mod = (ModuleBase)de.Value;
                // Uses the same mask test as StartUserInterface, so threads start only for modules
                // that also got a GUI.
                if (CheckModuleTypeFlags(mod.ModuleType, ModuleTypes))
                    mod.StartWorkerThreads();
            }
        }
        /// <summary>
        /// Stops the worker threads.
        /// </summary>
        public void StopWorkerThreads()
        {
            // Stops threads on every loaded module, including those filtered out at start.
            foreach (DictionaryEntry de in Modules)
            {
                ((ModuleBase)de.Value).StopWorkerThreads();
            }
        }
        /// <summary>
        /// Раскладывает сообщения инструментов по модулям BL
        /// </summary>
        public void ToolClicked(ToolEvent te)
        {
            // The tool event goes to every loaded module with no type filter.
            foreach (DictionaryEntry de in Modules)
            {
                ((ModuleBase)de.Value).HandleEvent(te);
            }
        }

        #endregion
    }
    /// <summary>
    /// Carries the name of the module being loaded to LoadingModule subscribers.
    /// </summary>
    public class ModuleEventArgs : EventArgs
    {
        private string sModuleName;

        /// <summary>
        /// Gets or sets the name of the module.
        /// </summary>
        /// <value>The name of the module.</value>
        public string ModuleName
        {
            get { return sModuleName; }
            set { sModuleName = value; }
        }
    }
}
