// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base), which no package registry serves here.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl: how the control shows its data source.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int lockCount;

        /// <summary>Name of the view.</summary>
        public string Name { get; set; }

        /// <summary>The control showing this view; setting it makes the view its main view when it has none.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        /// <summary>Raised when a mouse button is pressed over the view.</summary>
        public event MouseEventHandler MouseDown;
        /// <summary>Raised when a mouse button is released over the view.</summary>
        public event MouseEventHandler MouseUp;
        /// <summary>Raised when the mouse moves over the view.</summary>
        public event MouseEventHandler MouseMove;
        /// <summary>Raised when the view is clicked.</summary>
        public event EventHandler Click;
        /// <summary>Raised when the view is double-clicked.</summary>
        public event EventHandler DoubleClick;

        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }

        internal void Attach(GridControl control)
        {
            gridControl = control;
        }

        /// <summary>Whether this view is shown by its control.</summary>
        protected internal bool IsShown
        {
            get { return gridControl != null && gridControl.MainView == this; }
        }

        /// <summary>Whether updates are held back.</summary>
        protected internal bool IsLocked
        {
            get { return lockCount > 0; }
        }

        /// <summary>Holds the view's updates back until EndUpdate.</summary>
        public virtual void BeginUpdate() { lockCount++; }

        /// <summary>Ends BeginUpdate and shows the view again.</summary>
        public virtual void EndUpdate()
        {
            if (lockCount > 0) lockCount--;
            if (lockCount == 0) LayoutChanged();
        }

        /// <summary>Holds the view's updates back while its data changes.</summary>
        public void BeginDataUpdate() { BeginUpdate(); }

        /// <summary>Ends BeginDataUpdate and reads the data again.</summary>
        public void EndDataUpdate()
        {
            if (lockCount > 0) lockCount--;
            if (lockCount == 0) RefreshData();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }

        void ISupportInitialize.EndInit() { EndUpdate(); }

        /// <summary>Reads the control's data source again.</summary>
        public abstract void RefreshData();

        /// <summary>Shows changed columns or settings.</summary>
        public abstract void LayoutChanged();
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>Layout data of a view.</summary>
    public class BaseViewInfo
    {
    }
}
