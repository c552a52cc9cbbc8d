/*
 * Shows a list of T values as checkable items and reports which are checked. Setting Entries binds
 * the list and checks every item, reading it returns the checked items, and SelectEntries rechecks
 * items by membership in another list. Items are paired with _Entries by index, so the bound list
 * and _Entries must stay in the same order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Rallerel.Bestellclient.Controls
{
    public partial class EntryAuswahl<T> : DevExpress.XtraEditors.XtraUserControl, IEntrySelection<T>
    {
        public List<T> _Entries;

        public EntryAuswahl()
        {
            InitializeComponent();
        }

        public List<T> Entries
        {
            get
            {
                List<T> res = new List<T>();
                if (_Entries != null)
                {
                    // Checked state is read by position, so the result keeps list order; with
                    // entries [a, b, c] and b unchecked it returns [a, c].
                    for (int i = 0; i < _Entries.Count; i++)
                    {
                        if (checkedListBoxControl1.GetItemChecked(i))
                        {
                            res.Add(_Entries[i]);
                        }
                    }
                }

                return res;
            }
            set
            {
                _Entries = value;
                checkedListBoxControl1.DataSource = value;
                // Every item starts checked, so reading Entries right after setting it returns the
                // whole list.
                for (int i = 0; i < value.Count; i++)
                {
                    checkedListBoxControl1.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Hakt genau die Einträge an, die in der Liste stehen; die Liste darf nicht null sein.
        /// </summary>
        public void SelectEntries(List<T> entries)
        {
            for (int i = 0; i < _Entries.Count; i++)
            {
                // Contains uses T's default equality, so a reference type without an overridden
                // Equals matches only the same instance.
                checkedListBoxControl1.SetItemChecked(i, entries.Contains(_Entries[i]));
            }
        }
    }
}
