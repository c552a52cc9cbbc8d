// Stand-in for DevExpress (DevExpress.XtraEditors), which no package registry serves here.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Base of the editors: a control that hosts one Windows Forms control (filling it),
    /// keeps the edit value and passes the hosted control's mouse, key and focus events on as its own.
    /// </summary>
    public class BaseEdit : Control
    {
        private readonly RepositoryItem properties;
        private object editValue;

        /// <summary>Creates the editor with its settings and hosted control.</summary>
        public BaseEdit()
        {
            EditorClassInfo registered = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            properties = registered != null && registered.PropertiesType != null
                ? (RepositoryItem)Activator.CreateInstance(registered.PropertiesType)
                : CreateProperties();
            properties.OwnerEdit = this;
            InnerControl = CreateInnerControl();
            InnerControl.Dock = DockStyle.Fill;
            InnerControl.TextChanged += delegate { OnInnerTextChanged(); };
            InnerControl.MouseClick += (s, e) => OnMouseClick(e);
            InnerControl.MouseDown += (s, e) => OnMouseDown(e);
            InnerControl.MouseUp += (s, e) => OnMouseUp(e);
            InnerControl.MouseMove += (s, e) => OnMouseMove(e);
            InnerControl.Click += (s, e) => OnClick(e);
            InnerControl.DoubleClick += (s, e) => OnDoubleClick(e);
            InnerControl.KeyDown += (s, e) => OnKeyDown(e);
            InnerControl.KeyUp += (s, e) => OnKeyUp(e);
            InnerControl.KeyPress += (s, e) => OnKeyPress(e);
            InnerControl.GotFocus += (s, e) => OnGotFocus(e);
            InnerControl.LostFocus += (s, e) => OnLostFocus(e);
            Controls.Add(InnerControl);
            ApplyProperties();
        }

        /// <summary>Raised when the edit value changes.</summary>
        public event EventHandler EditValueChanged;

        /// <summary>Name under which the editor is registered; its settings object is made from that entry.</summary>
        public virtual string EditorTypeName
        {
            get { return GetType().Name; }
        }

        /// <summary>The settings of the editor.</summary>
        public RepositoryItem Properties
        {
            get { return properties; }
        }

        /// <summary>The hosted Windows Forms control.</summary>
        protected Control InnerControl { get; private set; }

        /// <summary>The value of the editor.</summary>
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        /// <summary>The text shown by the editor.</summary>
        public override string Text
        {
            get { return InnerControl != null ? InnerControl.Text : base.Text; }
            set { if (InnerControl != null) InnerControl.Text = value; else base.Text = value; }
        }

        /// <summary>Moves the focus into the editor.</summary>
        public new bool Focus()
        {
            return InnerControl.Focus();
        }

        /// <summary>Makes the settings object of this editor.</summary>
        protected virtual RepositoryItem CreateProperties()
        {
            return new RepositoryItem();
        }

        /// <summary>Makes the hosted control.</summary>
        protected virtual Control CreateInnerControl()
        {
            return new Panel();
        }

        /// <summary>Shows the settings on the hosted control.</summary>
        protected internal virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(InnerControl);
        }

        /// <summary>Stores a new edit value and raises EditValueChanged when it differs.</summary>
        protected void SetEditValue(object value)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            OnEditValueChanged();
        }

        /// <summary>Puts a new edit value on the hosted control.</summary>
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Called when the hosted control's text changed.</summary>
        protected virtual void OnInnerTextChanged()
        {
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Passes the focus on to the hosted control, whose GotFocus is raised as the editor's.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (InnerControl.Focused || !InnerControl.CanFocus) base.OnGotFocus(e);
            else InnerControl.Focus();
        }
    }
}
