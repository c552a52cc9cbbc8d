// Stand-in for DevExpress (XtraTabbedMdi), which no package registry serves here: keeps the MDI children of a form as pages and follows the active child.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>The page of one MDI child.</summary>
    public class XtraMdiTabPage
    {
        /// <summary>Creates the page of the child.</summary>
        public XtraMdiTabPage(Form mdiChild) { MdiChild = mdiChild; }

        /// <summary>The MDI child.</summary>
        public Form MdiChild { get; private set; }
    }

    /// <summary>Data of an event on a page.</summary>
    public class MdiTabPageEventArgs : EventArgs
    {
        /// <summary>Creates the data for the page.</summary>
        public MdiTabPageEventArgs(XtraMdiTabPage page) { Page = page; }

        /// <summary>The page.</summary>
        public XtraMdiTabPage Page { get; private set; }
    }

    /// <summary>Handles an event on a page.</summary>
    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    /// <summary>Keeps a page for each MDI child of its form; the active child's page is the selected page.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();
        private Form mdiParent;
        private XtraMdiTabPage selectedPage;

        /// <summary>Raised when a child gets its page.</summary>
        public event MdiTabPageEventHandler PageAdded;

        /// <summary>Raised when another page is selected.</summary>
        public event EventHandler SelectedPageChanged;

        /// <summary>Creates the manager.</summary>
        public XtraTabbedMdiManager() { }

        /// <summary>Creates the manager in the container.</summary>
        public XtraTabbedMdiManager(IContainer container) { container.Add(this); }

        /// <summary>Where the pages show a close button; the stand-in's pages are closed through their forms.</summary>
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

        /// <summary>The form whose MDI children get pages.</summary>
        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null) mdiParent.MdiChildActivate -= OnMdiChildActivate;
                mdiParent = value;
                if (mdiParent != null) mdiParent.MdiChildActivate += OnMdiChildActivate;
            }
        }

        /// <summary>The pages, in the order the children were opened.</summary>
        public List<XtraMdiTabPage> Pages
        {
            get { return pages; }
        }

        /// <summary>The page of the active child; setting it activates that child.</summary>
        public XtraMdiTabPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value != null) value.MdiChild.Activate();
                Select(value);
            }
        }

        /// <summary>Starts the initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends the initialization.</summary>
        public void EndInit() { }

        /// <summary>Gives a new active child its page and selects the active child's page.</summary>
        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = mdiParent.ActiveMdiChild;
            if (child == null || child.IsDisposed) { Select(null); return; }
            XtraMdiTabPage page = pages.Find(p => p.MdiChild == child);
            if (page == null)
            {
                page = new XtraMdiTabPage(child);
                pages.Add(page);
                child.FormClosed += OnChildClosed;
                if (PageAdded != null) PageAdded(this, new MdiTabPageEventArgs(page));
            }
            Select(page);
        }

        /// <summary>Drops the page of a closed child.</summary>
        private void OnChildClosed(object sender, FormClosedEventArgs e)
        {
            XtraMdiTabPage page = pages.Find(p => p.MdiChild == sender);
            pages.Remove(page);
            if (page == selectedPage) Select(null);
        }

        /// <summary>Selects the page and raises SelectedPageChanged when it differs.</summary>
        private void Select(XtraMdiTabPage page)
        {
            if (page == selectedPage) return;
            selectedPage = page;
            if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
        }
    }
}
