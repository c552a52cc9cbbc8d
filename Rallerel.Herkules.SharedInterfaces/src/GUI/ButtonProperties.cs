/*
 * Describes one dialog button as plain public fields: text, optional image, visibility,
 * enablement, accept or cancel role and the DialogResult it returns. Visible and Enabled default
 * to true and the result to None. Click forwards to any OnClick subscribers, and its EventHandler
 * signature lets it be subscribed directly to a control's Click event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public class ButtonProperties
    {
        public string Text;
        public bool Visible = true;
        public bool Enabled = true;
        public Image Picture;
        public bool AcceptButton = false;
        public bool CancelButton = false;
        public DialogResult Result = DialogResult.None;

        public ButtonProperties()
        {
        }

        /// <summary>
        /// Leaves Picture null.
        /// </summary>
        public ButtonProperties(string text, bool visible, bool enabled, bool acceptButton, bool cancelButton, DialogResult result)
        {
            this.Text = text;
            this.Visible = visible;
            this.Enabled = enabled;
            this.Result = result;
            this.AcceptButton = acceptButton;
            this.CancelButton = cancelButton;
        }

        public ButtonProperties(string text, Image picture, bool visible, bool enabled, bool acceptButton, bool cancelButton, DialogResult result)
        {
            this.Text = text;
            this.Picture = picture;
            this.Visible = visible;
            this.Enabled = enabled;
            this.Result = result;
            this.AcceptButton = acceptButton;
            this.CancelButton = cancelButton;
        }

        public event EventHandler OnClick;
        public void Click(object sender, EventArgs e)
        {
            // With no subscribers Click does nothing; the sender is passed through unchanged.
            if (OnClick != null)
                OnClick(sender, e);
        }
    }
}
