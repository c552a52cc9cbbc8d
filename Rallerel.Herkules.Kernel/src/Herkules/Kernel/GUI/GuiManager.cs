/*
 * Gives the rest of the kernel its GUI services. GuiManager creates its own toolbar, navigation
 * panel, status bar and dock panel managers once, in its constructor, and exposes them through
 * IGuiManager, together with the kernel singleton, that kernel's permission manager and a shared
 * form manager. Status work is never run here: each StartStatusThread overload packs its arguments
 * into a StatusThreadStartEventArgs and raises OnStartStatusThread, leaving the attached handler
 * to run the method and show the status display. Deriving from MarshalByRefObject lets callers in
 * other application domains reach this instance by reference rather than by copy.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.GUI;
using Rallerel.Herkules.SharedInterfaces.Kernel;


namespace Rallerel.Herkules.Kernel.GUI
{

    /// <summary>
    /// Carries either a ThreadStart or a ParameterizedThreadStart plus its Parameter. The
    /// StartStatusThread overloads set only one of the two, and the other stays null.
    /// </summary>
    public class StatusThreadStartEventArgs : EventArgs
    {

        System.Threading.ThreadStart myMethod;
        System.Threading.ParameterizedThreadStart _ParamMethod;
        /// <summary>
        /// Only the ParameterizedThreadStart overloads set this, and they store it unchecked, so a
        /// null here can be either a null parameter or a ThreadStart call.
        /// </summary>
        object _Parameter;
        /// <summary>
        /// Every StartStatusThread overload sets this, so unlike the two delegates it is always
        /// filled in when the event is raised.
        /// </summary>
        Rallerel.Herkules.SharedInterfaces.GUI.StatusDisplayStyle style;
        /// <summary>
        /// Left null by the overloads that take no StatusDialogInitValues.
        /// </summary>
        private StatusDialogInitValues _statusInfos = null;

        /// <summary>
        /// Leaves every field at its default, so callers fill in only what they need through the
        /// properties.
        /// </summary>
        public StatusThreadStartEventArgs()
        {
            
        }
        
        public System.Threading.ThreadStart Method
        {
            get { return myMethod; }
            set { myMethod = value; }
        }

        public System.Threading.ParameterizedThreadStart ParamMethod
        {
            get { return _ParamMethod; }
            set { _ParamMethod = value; }
        }


        public object Parameter
        {
            get { return _Parameter; }
            set { _Parameter = value; }
        }
        

        public StatusDisplayStyle DisplayStyle
        {
            get { return style; }
            set { style = value; }
        }

        public StatusDialogInitValues StatusDialogInformationen
        {
            get { return _statusInfos; }
            set { _statusInfos = value; }
        }

    }


    [Serializable]
    public class GuiManager : MarshalByRefObject, IGuiManager
    {

        /// <summary>
        /// StartStatusThread does no work itself. It only raises this event. If no handler is
        /// attached, the method passed in is never run.
        /// </summary>
        public event System.EventHandler OnStartStatusThread;



        #region constructors
        public GuiManager()
        {
            // These managers are created once per GuiManager. NavPanelManager reaches the toolbar
            // through Kernel.Instance.GUIManager, so that GuiManager must be this one.
            this.toolBarManager = new ToolBarManager(); 
            this.navPanelManager = new NavPanelManager();
            this.statusBarManager = new StatusBarManager();
            this.DockPanelManager = new DockPanelManager();    
        }
        #endregion

        public IKernelMain Kernel
        {
            get
            {
                // Always the kernel singleton, whatever GuiManager instance is asked.
                return Rallerel.Herkules.Kernel.Kernel.Instance;
            }
        }

        public Rallerel.Herkules.SharedInterfaces.Permissions.IPermissionManager PermissionManager
        {
            get
            {
                // Looked up through Kernel on every call, so it returns whatever permission
                // manager the kernel singleton holds at that moment rather than a copy taken
                // earlier.
                return this.Kernel.PermissionManager;
            }
        }


        #region IGuiManager Members
        public void StartStatusThread(StatusDisplayStyle DisplayStyle, System.Threading.ThreadStart Method)
        {
            // With no handler attached, the arguments object is not built and the call returns at
            // once.
            if (OnStartStatusThread != null)
            {
                StatusThreadStartEventArgs args = new StatusThreadStartEventArgs();
                args.Method = Method;
                args.DisplayStyle = DisplayStyle;
                // The event runs synchronously on the caller's thread, so an exception thrown by a
                // handler reaches the caller of StartStatusThread.
                this.OnStartStatusThread(this, args);
            }
        }

        /// <summary>
        /// Same as the first overload, but the handler gets ParamMethod and Parameter, and Method
        /// stays null.
        /// </summary>
        public void StartStatusThread(StatusDisplayStyle DisplayStyle, System.Threading.ParameterizedThreadStart paramMethod,
            object parameter)
        {
            if (OnStartStatusThread != null)
            {
                StatusThreadStartEventArgs args = new StatusThreadStartEventArgs();
                args.ParamMethod = paramMethod;
                args.Parameter = parameter;
                args.DisplayStyle = DisplayStyle;
                this.OnStartStatusThread(this, args);
            }
        }

        /// <summary>
        /// The status dialog values come first in this signature, unlike the DisplayStyle-first
        /// overloads above, and are passed through without a null check.
        /// </summary>
        public void StartStatusThread(StatusDialogInitValues statusInformations,StatusDisplayStyle DisplayStyle,System.Threading.ThreadStart Method)
        {
            if (OnStartStatusThread != null)
            {
                StatusThreadStartEventArgs args = new StatusThreadStartEventArgs();
                args.Method = Method;
                args.DisplayStyle = DisplayStyle;
                args.StatusDialogInformationen = statusInformations;
                this.OnStartStatusThread(this, args);
            }
        }

        /// <summary>
        /// Combines the dialog values with the parameterized delegate, so of the three delegate
        /// fields in the arguments only Method stays null.
        /// </summary>
        public void StartStatusThread(StatusDialogInitValues statusInformations,StatusDisplayStyle DisplayStyle, System.Threading.ParameterizedThreadStart paramMethod,
            object parameter)
        {
            if (OnStartStatusThread != null)
            {
                StatusThreadStartEventArgs args = new StatusThreadStartEventArgs();
                args.ParamMethod = paramMethod;
                args.Parameter = parameter;
                args.DisplayStyle = DisplayStyle;
                args.StatusDialogInformationen = statusInformations;
                this.OnStartStatusThread(this, args);
            }
        }

        /// <summary>
        /// This public field and the StatusDialog property share the same value.
        /// </summary>
        public IStatusDialog statusDialog;
        public IStatusDialog StatusDialog
        {
            get
            {
                return this.statusDialog;
            }
            set
            {
                this.statusDialog = value;
            }
        }

        private IDockPanelManager _DockPanelManager;
        /// <summary>
        /// Typed as the interface, while the other three managers are kept in fields of their
        /// concrete types.
        /// </summary>
        public IDockPanelManager DockPanelManager
        {
            get
            {
                return this._DockPanelManager;
            }
            // Private, and assigned in this class only by the constructor, so callers cannot swap
            // in another dock panel manager.
            private set
            {
                this._DockPanelManager = value;
            }
        }

        /// <summary>
        /// Kept as the concrete type but handed out only as IToolBarManager, and never replaced
        /// after the constructor.
        /// </summary>
        ToolBarManager toolBarManager;

        public IToolBarManager ToolBarManager
        {
            get
            {
                return this.toolBarManager;
            }
        }

        StatusBarManager statusBarManager;

        public IStatusBarManager StatusBarManager
        {
            get
            {
                return this.statusBarManager;
            }
        }



        NavPanelManager navPanelManager;

        public INavPanelManager NavPanelManager
        {
            get
            {
                return this.navPanelManager;
            }
        }

        public IFormManager FormManager
        {
            get
            {
                // Comes from shared storage rather than a field, so every GuiManager returns the
                // same form manager.
                return FormManagerStorage.FormManager;
            }
        }
        #endregion
    }
}
