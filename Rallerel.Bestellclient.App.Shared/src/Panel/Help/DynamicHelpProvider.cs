/*
 * Acts as a Windows Forms extender provider that gives any control a DynamicHelpContextID property
 * kept in a dictionary. Setting the id hooks the control's Enter event once, and on entry a
 * non-zero id is passed to the shared help panel if one exists.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.Shared.Panel.Help
{
    /// <summary>
    /// Ordnet Steuerelementen eine Hilfe-Kontext-Id zu. Erhält ein Steuerelement mit einer Id
    /// ungleich 0 den Fokus, zeigt die dynamische Hilfe (HelpPanel.StaticInstance) diesen Kontext.
    /// </summary>
    [ProvideProperty("DynamicHelpContextID", typeof(Control))]
    public class DynamicHelpProvider : Component, IExtenderProvider
    {
        /// <summary>
        /// A control has an entry only after SetDynamicHelpContextID, so its presence means Enter
        /// is already hooked.
        /// </summary>
        private readonly Dictionary<Control, int> _ContextIds = new Dictionary<Control, int>();

        public DynamicHelpProvider()
        {
        }

        public DynamicHelpProvider(IContainer container)
        {
            container.Add(this);
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        public int GetDynamicHelpContextID(Control control)
        {
            int id;
            // Controls never set report 0, which Control_Enter treats as no help.
            return _ContextIds.TryGetValue(control, out id) ? id : 0;
        }

        public void SetDynamicHelpContextID(Control control, int contextId)
        {
            // Hooking only on the first set means changing an id, e.g. from 5 to 7, does not fire
            // the handler twice.
            if (!_ContextIds.ContainsKey(control))
            {
                control.Enter += Control_Enter;
            }
            _ContextIds[control] = contextId;
        }

        private void Control_Enter(object sender, System.EventArgs e)
        {
            int id = GetDynamicHelpContextID((Control)sender);
            if (id != 0 && HelpPanel.StaticInstance != null)
            {
                HelpPanel.StaticInstance.SetHelpContent(id);
            }
        }
    }
}
