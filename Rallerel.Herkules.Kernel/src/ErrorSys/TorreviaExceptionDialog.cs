using System;
using System.Drawing;
using System.Windows.Forms;
using Rallerel.Herkules.IErrorSys;
using Rallerel.Herkules.SharedInterfaces.GUI;

namespace Rallerel.ErrorSys
{
    /// <summary>
    /// Standard-Fehlerdialog des TorreviaExceptionDialogManager: Ursache, Auswirkung, Aktion,
    /// weitere Details, drei Buttons und ein Symbol.
    /// </summary>
    public partial class TorreviaExceptionDialog : Form, IExceptionDialog
    {
        private ButtonProperties _button1 = new ButtonProperties();
        private ButtonProperties _button2 = new ButtonProperties();
        private ButtonProperties _button3 = new ButtonProperties();
        private MessageBoxIcon _iconIndex = MessageBoxIcon.Error;

        /// <summary>
        /// Erzeugt den Dialog; der Titel enthält den Platzhalter (app).
        /// </summary>
        public TorreviaExceptionDialog()
        {
            InitializeComponent();
        }

        #region IExceptionDialog Members

        /// <summary>Titel des Dialogs.</summary>
        public string Caption
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>Ursache des Fehlers.</summary>
        public string ErrorText
        {
            get { return txtUrsache.Text; }
            set { txtUrsache.Text = value; }
        }

        /// <summary>Auswirkung des Fehlers.</summary>
        public string ScopeText
        {
            get { return txtWirkung.Text; }
            set { txtWirkung.Text = value; }
        }

        /// <summary>Was der Benutzer tun kann.</summary>
        public string ActionText
        {
            get { return txtAktion.Text; }
            set { txtAktion.Text = value; }
        }

        /// <summary>Weitere Details.</summary>
        public string MoreText
        {
            get { return txtMehr.Text; }
            set { txtMehr.Text = value; }
        }

        /// <summary>Erster Button (links).</summary>
        public ButtonProperties Button1
        {
            get { return _button1; }
            set { _button1 = value; ApplyButton(btn1, value); }
        }

        /// <summary>Zweiter Button.</summary>
        public ButtonProperties Button2
        {
            get { return _button2; }
            set { _button2 = value; ApplyButton(btn2, value); }
        }

        /// <summary>Dritter Button (rechts).</summary>
        public ButtonProperties Button3
        {
            get { return _button3; }
            set { _button3 = value; ApplyButton(btn3, value); }
        }

        /// <summary>Symbol links neben den Texten.</summary>
        public MessageBoxIcon IconIndex
        {
            get { return _iconIndex; }
            set
            {
                _iconIndex = value;
                picIcon.Image = IconFor(value).ToBitmap();
            }
        }

        /// <summary>
        /// Zeigt den Dialog modal und gibt das Ergebnis des gedrückten Buttons zurück.
        /// </summary>
        public DialogResult ShowException()
        {
            return this.ShowDialog();
        }

        #endregion

        private void ApplyButton(Button btn, ButtonProperties props)
        {
            btn.Text = props.Text;
            btn.Visible = props.Visible;
            btn.Enabled = props.Enabled;
            btn.Image = props.Picture;
            btn.DialogResult = props.Result;
            if (props.AcceptButton) this.AcceptButton = btn;
            if (props.CancelButton) this.CancelButton = btn;
        }

        private static Icon IconFor(MessageBoxIcon icon)
        {
            // Hand, Stop und Error sowie Exclamation und Warning, Asterisk und Information haben denselben Wert.
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return SystemIcons.Application;
            }
        }
    }
}
