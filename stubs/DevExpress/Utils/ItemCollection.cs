// Stand-in for DevExpress (DevExpress.Utils), which no package registry serves here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    /// <summary>A list that tells its owner when items are added, removed or replaced.</summary>
    public class ItemCollection<T> : Collection<T>
    {
        private bool adding;

        /// <summary>Raised after every change.</summary>
        public event EventHandler CollectionChanged;

        /// <summary>Adds several items.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            adding = true;
            try { foreach (T item in items) Add(item); }
            finally { adding = false; }
            OnCollectionChanged();
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Notify(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Notify(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
        protected override void ClearItems() { base.ClearItems(); Notify(); }

        private void Notify()
        {
            if (!adding) OnCollectionChanged();
        }

        /// <summary>Raises CollectionChanged.</summary>
        protected virtual void OnCollectionChanged()
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
