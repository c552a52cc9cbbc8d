using System;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using Rallerel.Herkules.SharedInterfaces.Options;
using Rallerel.Herkules.SharedInterfaces.Permissions;

namespace Rallerel.Herkules.SharedInterfaces.Modules
{
    /// <summary>
    /// Base of every business module loaded from the Bl folder. The kernel registers itself,
    /// then lets the module register its options, rights and GUI, and starts and stops its
    /// worker threads. The register and thread methods do nothing unless a module overrides them.
    /// </summary>
    public abstract class ModuleBase
    {
        private IKernelMain _kernel;

        /// <summary>Name of the module.</summary>
        public abstract string ModuleName { get; }
        /// <summary>Unique id of the module.</summary>
        public abstract Guid ModuleId { get; }
        /// <summary>Kinds of application the module belongs to.</summary>
        public abstract ModuleType ModuleType { get; }

        /// <summary>The kernel the module was registered with.</summary>
        public IKernelMain Kernel { get { return _kernel; } }

        /// <summary>Keeps the kernel; isServer tells whether the kernel runs as a server.</summary>
        public virtual void RegisterKernel(IKernelMain kernel, bool isServer)
        {
            _kernel = kernel;
        }

        public virtual void RegisterGUI(IGuiManager guiManager)
        {
        }

        public virtual void RegisterOptions(IOptionManager optionManager)
        {
        }

        public virtual void RegisterRights(IPermissionManager permissionManager)
        {
        }

        public virtual void StartWorkerThreads()
        {
        }

        public virtual void StopWorkerThreads()
        {
        }

        /// <summary>Returns whether the module handled the tool event.</summary>
        public virtual bool HandleEvent(ToolEvent te)
        {
            return false;
        }

        /// <summary>Enables the module's own tools after the toolbar disabled all of them.</summary>
        public virtual void UpdateToolBarButtonStates()
        {
        }
    }
}
