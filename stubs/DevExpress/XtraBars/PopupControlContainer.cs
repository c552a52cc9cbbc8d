// Stand-in for DevExpress (XtraBars popup control container), which no package registry serves here: a panel that a menu can host.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>A panel of controls shown inside a popup menu.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        /// <summary>Creates the container.</summary>
        public PopupControlContainer() { }

        /// <summary>Creates the container in the component container.</summary>
        public PopupControlContainer(IContainer container) { container.Add(this); }

        /// <summary>The ribbon of the container's menu.</summary>
        public RibbonControl Ribbon { get; set; }

        /// <summary>Starts the initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends the initialization.</summary>
        public void EndInit() { }
    }
}
