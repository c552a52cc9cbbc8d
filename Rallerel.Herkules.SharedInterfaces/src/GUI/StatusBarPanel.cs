/*
 * Holds what a status bar panel shows: caption, icon, tooltip text and title, and visibility. Each
 * of these five setters stores its value and then raises OnValueChanged with the panel as sender
 * and empty event data. Listeners must therefore re-read every property, and the event fires even
 * when the same value is assigned again.
 */
using System;
using System.Drawing;

namespace Rallerel.Herkules.SharedInterfaces.GUI
{
    public class StatusBarPanel
    {
        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value;
            if (OnValueChanged != null)
                OnValueChanged (this, new EventArgs());
            }
        }

        private Image _icon;

        public Image Icon
        {
            get { return _icon; }
            set { _icon = value;
            if (OnValueChanged != null)
                OnValueChanged (this, new EventArgs());
            }
        }

        private string _ToolTip;

        public string ToolTip
        {
            get { return _ToolTip; }
            set
            { _ToolTip = value;
            if (OnValueChanged != null)
                OnValueChanged (this, new EventArgs());
            }
        }

        private string _ToolTipCaption;

        public string ToolTipCaption
        {
            get { return _ToolTipCaption; }
            set {
            _ToolTipCaption = value;
            if (OnValueChanged != null)
                OnValueChanged (this, new EventArgs());
            }
        }

        public event EventHandler OnValueChanged;

        public StatusBarPanel()
        { 
        }

        /// <summary>
        /// Starts false, so a new panel is hidden until Visible is set; the constructor raises no
        /// event.
        /// </summary>
        private bool _Visible;

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value;
            if (OnValueChanged != null)
                OnValueChanged (this, new EventArgs());
            }
        }


    }
}
