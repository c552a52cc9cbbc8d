/*
 * Shows a tree of saved lists and the articles in them, bound to MerklistenEintraege through a
 * BindingSource whose key and parent fields build the hierarchy. Every handler maps a tree node
 * back to its entry by using the node's Id as an index into MerklistenEintraege, so the list's
 * order and the tree's data source must stay in step. Toolbar actions either change the list and
 * call RefreshDataSource, or raise ShowArtikelDetails or OpenBestellerfassung for the host to
 * handle. SetButtonStates runs on every focus or Enabled change and decides which actions are
 * available. Articles arrive either through drag and drop onto a node or through a list-picker
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Rallerel.Bestellclient.App.Shared.DragDrop;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.BackgroundPainter;

namespace Rallerel.Bestellclient.App.Shared.Panel.Merkliste
{
    public partial class MerklistePanel : UserControl
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the MerklistenEintraege setter writes to the
        /// binding source that it creates.
        /// </summary>
        public MerklistePanel()
        {
            InitializeComponent();

            MerklistenEintraege = new List<MerklistenEntry>();

            // Keeps the toolbar in step when the whole panel is enabled or disabled.
            this.EnabledChanged += new EventHandler(MerklistePanel_EnabledChanged);
        }

        #endregion Constructors

        void MerklistePanel_EnabledChanged(object sender, EventArgs e)
        {
            SetButtonStates(this.Enabled);
        }

        #region Public Properties

        /// <summary>
        /// Hidden from the designer so it never serializes the runtime list into the designer file.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MerklistenEntry> MerklistenEintraege
        {
	        get { return _MerklistenEintraege; }
	        set 
            {
                _MerklistenEintraege = value;
                // Assigning a new list rebinds the tree, so node indexes then refer to the new
                // list.
                this.merklistenEntryBindingSource.DataSource = value;
            }
        } private List<MerklistenEntry> _MerklistenEintraege;

        #endregion Public Properties

        #region Public Events

        /// <summary>
        /// Raised with only ArtikelId set; nothing happens when there are no subscribers.
        /// </summary>
        public event EventHandler<MerklistenEventArgs> ShowArtikelDetails;

        /// <summary>
        /// Raised with the focused list's articles, PlanerId and display name.
        /// </summary>
        public event EventHandler<MerklistenEventArgs> OpenBestellerfassung;

        #endregion Public Events

        #region Private Events Handler

        private void btnAddMerkliste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string name = CodeTexte.NeueMerkliste;
            // Numbers new lists until the name is free: if the base name and "base (1)" both
            // exist, the loop tries "base (1)" and then stops at "base (2)", leaving suffix at 3.
            int suffix = 1;

            // Prüfen ob der Name bereits vergeben ist.
            while (this.MerklistenEintraege.ContainsMerklistenName(name))
            {
                name = string.Format("{0} ({1})", CodeTexte.NeueMerkliste, suffix);
                suffix++;
            }

            MerklistenEntry entry = new MerklistenEntry(Guid.NewGuid(), Guid.Empty, name, 2);

            this.MerklistenEintraege.Add(entry);
            // The tree has to be refreshed before the search below, or the new entry would have no
            // node yet.
            this.treeList1.RefreshDataSource();

            // Only top-level nodes are searched; if no node matches the new Id, the list is added
            // but no rename editor opens.
            foreach (TreeListNode node in this.treeList1.Nodes)
	        {
		        MerklistenEntry focusedEntry = this.MerklistenEintraege[node.Id];
		        if(focusedEntry.Id == entry.Id)
                {
                    RenameEntry(node);
                    break;
                }
	        }
        }

        private void btnEditMerkliste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.RenameEntry(this.treeList1.FocusedNode);
        }

        /// <summary>
        /// Reaches here only when SetButtonStates found a list focused, so FocusedMerklistenEntry
        /// is not null when DisplayText is read.
        /// </summary>
        private void btnDeleteMerkliste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string message = string.Format(MessageBoxTexte.LöschbestätigungMerkliste, this.FocusedMerklistenEntry.DisplayText);
            if (XtraMessageBox.Show(message, MessageBoxTexte.LöschbestätigungTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.RemoveEntry();
            }
        }

        private void RemoveEntry()
        {
            // The two fixed planner entries can never be removed, even if a caller reaches this
            // method.
            if (FocusedMerklistenEntry != null && FocusedMerklistenEntry.Id != MerklistenEntry.PlanerLos.Id && FocusedMerklistenEntry.Id != MerklistenEntry.PlanerBezogen.Id)
            {
                if (this.FocusedMerklistenEntry.IsMerkliste)
                {
                    // A list's child entries are removed before the list itself, so no articles
                    // are left pointing to a removed parent.
                    this.MerklistenEintraege.RemoveSubEntries(this.FocusedMerklistenEntry.Id);
                }

                // Read before removal because FocusedMerklistenEntry is looked up again by index
                // on every access and may point to another entry once the list has shrunk.
                bool isArtikelEntry = this.FocusedMerklistenEntry.IsArtikel;
                this.MerklistenEintraege.Remove(FocusedMerklistenEntry);
                if (isArtikelEntry)
                {
                    // Planner ids are recalculated only after an article is removed; removing a
                    // whole list does not trigger this.
                    this.MerklistenEintraege.SetPlanerIds();
                }
                this.treeList1.RefreshDataSource();
            }
        }

        private void btnViewArtikel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(this.ShowArtikelDetails != null)
            {
                MerklistenEventArgs eventArgs = new MerklistenEventArgs();
                eventArgs.ArtikelId = this.FocusedMerklistenEntry.ArtikelId;
                ShowArtikelDetails(this, eventArgs);
            }
        }

        /// <summary>
        /// If the article's parent list cannot be found, no confirmation is shown and nothing is
        /// removed.
        /// </summary>
        private void btnDeleteArtikel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MerklistenEntry parent = this.MerklistenEintraege.GetParentEntry(this.FocusedMerklistenEntry.ParentId);
            if(parent != null)
            {
                string message = string.Format(MessageBoxTexte.LöschbestätigungMerklistenArtikel, this.FocusedMerklistenEntry.Name, parent.DisplayText);
                if (XtraMessageBox.Show(message, MessageBoxTexte.LöschbestätigungTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.RemoveEntry();
                }
            }
        }

        private void btnBestellungErfassen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.OpenBestellerfassung != null)
            {
                // The button is enabled only for lists that contain articles, so the argument list
                // is never empty here.
                if (this.FocusedMerklistenEntry.IsMerkliste)
                {
                    MerklistenEventArgs eventArgs = new MerklistenEventArgs();
                    eventArgs.ArtikelListe = this.MerklistenEintraege.GetMerklistenArtikel(this.FocusedMerklistenEntry.Id);
                    eventArgs.PlanerId = this.FocusedMerklistenEntry.PlanerId;
                    eventArgs.MerklistenName = this.FocusedMerklistenEntry.DisplayText;
                    OpenBestellerfassung(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// Walks the entries only to honour a cancel request; setting e.Cancel tells
        /// RunWorkerCompleted to skip the refresh.
        /// </summary>
        private void loadArtikelDataBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) 
        {        
            foreach (MerklistenEntry entry in this.MerklistenEintraege)
            {
                if(this.loadArtikelDataBackgroundWorker.CancellationPending)
                {
                   e.Cancel = true;
                   break;
                }
            }
        }

        // This event handler deals with the results of the background operation.
		private void loadArtikelDataBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) 
        {
			// Refreshes the tree only when the worker finished without being cancelled.
			if (!e.Cancelled)
            {
                this.treeList1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Pressing the q key starts the same inline rename as the edit button.
        /// </summary>
        private void treeList1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'q')
            {
                this.RenameEntry(this.treeList1.FocusedNode);
            }
        }

        public MerklistenEntry FocusedMerklistenEntry
        {
            get
            {
                // Merklisteneinträge in der TreeList und im Backend-Modell müssen übereinstimmen. Index der ID wird hier verwendet...
                if (this.MerklistenEintraege != null && this.treeList1.FocusedNode != null && this.MerklistenEintraege.Count >= this.treeList1.FocusedNode.Id + 1)
                {
                    // The bounds check above returns null rather than throwing: with Count 3, a
                    // node Id of 2 is valid, while Id 3 gives null.
                    MerklistenEntry entry = this.MerklistenEintraege[this.treeList1.FocusedNode.Id];
                    return entry;
                }
                else return null;
            }
        }

        /// <summary>
        /// Works with HiddenEditor: editing is switched on just long enough for one inline edit of
        /// DisplayText.
        /// </summary>
        private void RenameEntry(TreeListNode node)
        {
            // Nur wenn ein aktualisierbarer Eintrag oder eine beliebige Merkliste markiert ist.
            if (node != null)
            {
                MerklistenEntry mnLager = this.MerklistenEintraege[node.Id];

                // The two fixed planner entries keep their names; for them the call does nothing.
                if (mnLager.Id != MerklistenEntry.PlanerBezogen.Id && mnLager.Id != MerklistenEntry.PlanerLos.Id)
                {
                    this.treeList1.FocusedNode = node;
                    this.treeList1.MakeNodeVisible(node);
                    // The tree is created read-only, so editing has to be enabled before
                    // ShowEditor can open the inline editor.
                    this.treeList1.OptionsBehavior.Editable = true;
                    this.treeList1.ShowEditor();
                }
            }
        }

        #endregion Private Events Handler

        private void treeList1_HiddenEditor(object sender, EventArgs e)
        {
            // Nachdem die Namensänderung abgeschlossen ist, Edit-Modus wieder ausschalten.
            this.treeList1.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Any focus change, including clearing focus, recomputes which actions apply.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            this.SetButtonStates(this.Enabled);
        }

        /// <summary>
        /// Every button except Add starts disabled and is switched on again only when the focused
        /// entry's type allows it; passing false disables them all.
        /// </summary>
        private void SetButtonStates(bool isEnabled)
        {
            this.btnAddMerkliste.Enabled = isEnabled;
            this.btnEditMerkliste.Enabled = false;
            this.btnDeleteMerkliste.Enabled = false;
            this.btnViewArtikel.Enabled = false;
            this.btnDeleteArtikel.Enabled = false;
            this.btnBestellungErfassen.Enabled = false;

            // Wenn eine Merklisteneintrag ausgewählt ist...
            if (this.FocusedMerklistenEntry != null)
            {
                // Die Artikeleigenschaften anzeigen-Schaltfläche nur zeigen, wenn ein Artikel ausgewählt ist.
                if (this.FocusedMerklistenEntry.IsArtikel)
                {
                    this.btnViewArtikel.Enabled = isEnabled;
                    // Den Artikeleintrag aus der Merkliste löschen
                    this.btnDeleteArtikel.Enabled = isEnabled;
                }

                // Merkliste umbenenn. Funktion
                if (this.FocusedMerklistenEntry.IsMerkliste)
                {
                    this.btnEditMerkliste.Enabled = isEnabled;
                    this.btnDeleteMerkliste.Enabled = isEnabled;

                    // Wenn noche Artikel in der Merkliste enthalten sind - Bestellung erfassen - einblenden
                    if (this.MerklistenEintraege.GetMerklistenArtikel(this.FocusedMerklistenEntry.Id).Count > 0)
                    {
                        // Order entry needs at least one article in the focused list.
                        this.btnBestellungErfassen.Enabled = isEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// The background image is regenerated to fit the tree's new size.
        /// </summary>
        private void treeList1_SizeChanged(object sender, EventArgs e)
        {
            BackgroundImageGenerator.SetTreeListBackgroundImage(this.treeList1, Images128.note_block);
        }

        /// <summary>
        /// Also regenerated after a style change, so the background matches the new look.
        /// </summary>
        private void treeList1_StyleChanged(object sender, EventArgs e)
        {
            BackgroundImageGenerator.SetTreeListBackgroundImage(this.treeList1, Images128.note_block);
        }

        /// <summary>
        /// Public entry point for adding articles without a drop target: the user picks a list in a
        /// dialog that is disposed afterwards.
        /// </summary>
        public void AddArtikel(List<IArtikel> artikelListe, int planerId)
        {
            using (MerklistenAuswahl ma = new MerklistenAuswahl())
            {
                // Auswahldialog aufrufen
                ma.Listen = this.MerklistenEintraege.GetMerklisten();
                if (ma.ShowDialog() == DialogResult.OK)
                {
                    if (ma.SelectedMerkliste != null)
                    {
                        Guid merklistenId = ma.SelectedMerkliste.Id;
                        // The dialog can return a list that is not in MerklistenEintraege yet; it
                        // is added before its articles so they have a parent.
                        if (!this.MerklistenEintraege.ContainsMerklistenId(ma.SelectedMerkliste.Id))
                        {
                            // Neue Merkliste
                            this.MerklistenEintraege.Add(ma.SelectedMerkliste);
                        }
                        this.AddArtikel(merklistenId, artikelListe, planerId);
                    }
                }
            }
        }

        private void AddArtikel(Guid merklistenId, List<IArtikel> artikelListe, int planerId)
        {
            MerklistenEntry me; 
            foreach (IArtikel artikel in artikelListe)
            {
                // Articles whose Artikelnummer is already in the target list are skipped rather
                // than added twice.
                if (!this.MerklistenEintraege.MerklisteContainsArtikel(merklistenId, artikel.Artikelnummer))
                {
                    me = new MerklistenEntry(merklistenId, artikel, planerId);
                    this.MerklistenEintraege.Add(me);
                }
            }
            // Planner ids are recalculated once after all articles are added, then the tree is
            // refreshed.
            this.MerklistenEintraege.SetPlanerIds();

            this.treeList1.RefreshDataSource();
        }

        /// <summary>
        /// Only drags that carry ArtikelDragDropData are accepted; anything else shows the no-drop
        /// cursor.
        /// </summary>
        private void treeList1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (e.Data.GetData(typeof(ArtikelDragDropData)) != null)
            {
                e.Effect = DragDropEffects.All;
            }
        }

        private void treeList1_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates are in screen space and must be converted to tree-client
            // coordinates before hit-testing.
            TreeListHitInfo info = this.treeList1.CalcHitInfo(this.treeList1.PointToClient(new Point(e.X, e.Y)));
            TreeListNode node = info.Node;

            if (e.Data.GetData(typeof(ArtikelDragDropData)) != null)
            {
                ArtikelDragDropData ddd = (ArtikelDragDropData)e.Data.GetData(typeof(ArtikelDragDropData));
                Guid merklistenId = Guid.Empty;
                // Dropping on a list adds to it; dropping on an article adds to that article's
                // parent list.
                if (node != null)
                {
                    // Wenn der Empfänger eine Merkliste ist, Artikel an diese anhängen.
                    if (this.MerklistenEintraege[node.Id].IsMerkliste)
                    {
                        merklistenId = this.MerklistenEintraege[node.Id].Id;
                    }
                    // Wenn der Empfänger ein Artikel ist, Artikel an seine Merkliste anhängen.
                    else if (this.MerklistenEintraege[node.Id].IsArtikel)
                    {
                        merklistenId = this.MerklistenEintraege[node.Id].ParentId;
                    }
                }

                if (merklistenId != Guid.Empty)
                {
                    AddArtikel(merklistenId, ddd.Artikel, ddd.PlanerId);
                }
                else
                {
                    // Dropping on empty space, or on an entry that is neither a list nor an
                    // article, falls back to the list-picker dialog.
                    AddArtikel(ddd.Artikel, ddd.PlanerId);
                }
            }
        }
    }
}
