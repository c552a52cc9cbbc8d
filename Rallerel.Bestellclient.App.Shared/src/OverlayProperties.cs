/*
 * Holds the settings of an overlay: status text, progress bar type, image, and whether cancelling
 * is offered. Each setter raises its own change event, so a display bound to the object can
 * refresh. The defaults are a marquee bar, the text "Bitte warten" and no cancel option. Because
 * the class derives from Component, it can be placed on a designer surface.
 */
using System;
using System.Drawing;

namespace Rallerel.Bestellclient.App.Shared
{
    [Serializable]
    public class OverlayProperties : System.ComponentModel.Component, Rallerel.Bestellclient.App.Shared.IOverlayProperties
        {
            public OverlayProperties()
            {
            }
            // Felder
            private string _StatusText = "Bitte warten";
            private ProgresBarType _ProgresBarType = Rallerel.Bestellclient.App.Shared.ProgresBarType.Marquee;
            /// <summary>
            /// The default image is taken from the shared Images64 resources when an instance is
            /// created.
            /// </summary>
            private Image _Image = Rallerel.Bestellclient.App.Shared.Images64.server_client_exchange;
            private bool _CanCancelOperation = false;


            
            public string StatusText
            {
                get
                {
                    return _StatusText;
                }
                set
                {
                    // The field is stored before the event is raised, so handlers already read the
                    // new value. The event fires on every assignment, even when the value is
                    // unchanged.
                    _StatusText = value;
                    // The null check skips raising when nobody has subscribed. The same pattern
                    // repeats in the other three setters.
                    if (StatusTextChanged != null)
                    {
                        StatusTextChanged(this, new EventArgs());
                    }
                }
            }
            public event EventHandler StatusTextChanged;

            public ProgresBarType ProgresBarType
            {
                get
                {
                    return _ProgresBarType;
                }
                set
                {
                    _ProgresBarType = value;
                    if (ProgresBarTypeChanged != null)
                    {
                        ProgresBarTypeChanged(this, new EventArgs());
                    }
                }
            }
            public event EventHandler ProgresBarTypeChanged;
            public Image Image
            {
                get
                {
                    return _Image;
                }
                set
                {
                    _Image = value;
                    if (ImageChanged != null)
                    {
                        ImageChanged(this, new EventArgs());
                    }
                }
            }
            public event EventHandler ImageChanged;
            public bool CanCancelOperation
            {
                get
                {
                    return _CanCancelOperation;
                }
                set
                {
                    // Changing this value alone does not cancel anything; it only notifies
                    // CanCancelOperationChanged subscribers.
                    _CanCancelOperation = value;
                    if (CanCancelOperationChanged != null)
                    {
                        CanCancelOperationChanged(this, new EventArgs());
                    }
                }
            }
            public event EventHandler CanCancelOperationChanged;
        }
}
