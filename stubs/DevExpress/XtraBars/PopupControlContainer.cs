// Stand-in for DevExpress (XtraBars popup control container), which no package registry serves here: a panel that a menu can host.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    /// <summary>A panel of controls shown inside a popup menu.</summary>
    public class PopupControlContainer : PanelControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        /// <summary>Creates the container.</summary>
        public PopupControlContainer() { }

        /// <summary>Creates the container in the component container.</summary>
        public PopupControlContainer(IContainer container) { container.Add(this); }

        /// <summary>Colours of the container.</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        /// <summary>The ribbon of the container's menu.</summary>
        public RibbonControl Ribbon { get; set; }
    }
}
