// Stand-in for DevExpress (XtraBars ribbon form), which no package registry serves here: a Windows Forms form that holds a ribbon.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>A form with a ribbon and a status bar.</summary>
    public class RibbonForm : Form
    {
        /// <summary>The form's ribbon.</summary>
        public RibbonControl Ribbon { get; set; }

        /// <summary>Whether the frame is drawn as glass; Windows Forms draws its own frame.</summary>
        public DefaultBoolean AllowFormGlass { get; set; }

        /// <summary>The form's status bar.</summary>
        public RibbonStatusBar StatusBar { get; set; }

        /// <summary>Clicks the enabled ribbon item whose shortcut the keys are.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Ribbon != null)
            {
                foreach (BarItem item in Ribbon.Items)
                {
                    if (item.ItemShortcut != null && item.ItemShortcut.Key == keyData && item.Enabled)
                    {
                        // An error of the click goes to Application.ThreadException, as one of a mouse click does; Mono would end the program from here.
                        try { item.PerformClick(); }
                        catch (Exception ex) { Application.OnThreadException(ex); }
                        return true;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
