// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base), which no package registry serves here.
using System;
using System.ComponentModel;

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

        internal void Attach(GridControl control)
        {
            gridControl = control;
        }

        /// <summary>Whether this view is shown by its control.</summary>
        protected bool IsShown
        {
            get { return gridControl != null && gridControl.MainView == this; }
        }

        /// <summary>Whether updates are held back.</summary>
        protected bool IsLocked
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
