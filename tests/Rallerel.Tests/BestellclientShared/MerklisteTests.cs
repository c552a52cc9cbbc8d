/*
 * Drives MerklistePanel as a user would. Toolbar buttons are clicked through private fields, and
 * the label edit and the private AddArtikel overload are invoked by reflection. Modal dialogs are
 * answered by timers armed through BeimNaechstenDialog before the call that opens them. One test
 * takes a list through create, rename, fill and delete; the other adds an article through the
 * list-choice dialog. Both read the outcome from MerklistenEintraege, where lists and articles are
 * entries alike.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Rallerel.Bestellclient.App.Shared;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Panel.Merkliste;
using Xunit;

namespace Rallerel.Tests.BestellclientShared
{
    [Collection("BestellclientShared")]
    public class MerklisteTests : Testumgebung
    {
        /// <summary>
        /// Reads a private instance field by name. If the field is renamed, GetField returns null
        /// and GetValue throws; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Feld<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void Merklisten_anlegen_umbenennen_fuellen_und_loeschen()
        {
            MerklistePanel panel = new MerklistePanel();
            TreeList tree = Feld<TreeList>(panel, "treeList1");
            Form fenster = new Form();
            fenster.Controls.Add(panel);
            fenster.Show();

            Feld<BarButtonItem>(panel, "btnAddMerkliste").PerformClick();
            Feld<BarButtonItem>(panel, "btnAddMerkliste").PerformClick();
            // A second list whose default name is already taken gets the suffix " (1)".
            Assert.Equal(new[] { CodeTexte.NeueMerkliste, CodeTexte.NeueMerkliste + " (1)" }, panel.MerklistenEintraege.Select(m => m.Name));

            // Der Anwender tippt im geöffneten Editor der neuen Liste einen Namen.
            typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new NodeLabelEditEventArgs(tree.FocusedNode, "Kinder") });
            Assert.Equal("Kinder", panel.MerklistenEintraege[1].Name);
            Assert.False(tree.OptionsBehavior.Editable);

            // Artikel auf die Liste ziehen: ein doppelter Artikel wird nur einmal aufgenommen.
            List<IArtikel> artikel = new List<IArtikel> { Artikel(11, "Film A", 9m), Artikel(12, "Film B", 9m) };
            typeof(MerklistePanel).GetMethod("AddArtikel", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(panel, new object[] { panel.MerklistenEintraege[1].Id, artikel, 0 });
            typeof(MerklistePanel).GetMethod("AddArtikel", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(panel, new object[] { panel.MerklistenEintraege[1].Id, artikel.Take(1).ToList(), 0 });
            // Article 11 appears once although both calls carry it, and the order is the order of
            // insertion.
            Assert.Equal(new[] { 11, 12 }, panel.MerklistenEintraege.GetMerklistenArtikel(panel.MerklistenEintraege[1].Id).Select(a => a.Artikelnummer));

            // The final check shows that this node is the renamed list. Only one entry remains
            // afterwards, so its two article entries are removed along with it.
            tree.FocusedNode = tree.Nodes.Cast<TreeListNode>().Single(n => n.Id == 1);
            // Armed before the click, because the confirmation is modal and the click returns only
            // once it is closed.
            BeimNaechstenDialog(d => Klicke(d, "Yes"));
            Feld<BarButtonItem>(panel, "btnDeleteMerkliste").PerformClick();

            Assert.Equal(new[] { CodeTexte.NeueMerkliste }, panel.MerklistenEintraege.Select(m => m.Name));
            fenster.Dispose();
        }

        [Fact]
        public void Artikel_in_eine_im_Dialog_gewaehlte_Merkliste()
        {
            MerklistePanel panel = new MerklistePanel();
            Feld<BarButtonItem>(panel, "btnAddMerkliste").PerformClick();
            MerklistenEntry liste = panel.MerklistenEintraege[0];

            BeimNaechstenDialog(d =>
            {
                // Index 1 leads to the list created above, as the ParentId check shows.
                Feld<DevExpress.XtraEditors.ComboBoxEdit>(d, "cmbMerklisten").SelectedIndex = 1;
                Feld<DevExpress.XtraEditors.SimpleButton>(d, "btnOk").PerformClick();
            });
            panel.AddArtikel(new List<IArtikel> { Artikel(11, "Film A", 9m) }, 4);

            MerklistenEntry eintrag = panel.MerklistenEintraege.Single(m => m.IsArtikel);
            Assert.Equal(liste.Id, eintrag.ParentId);
            // Planner number 4 is kept on the list, not on the article entry, and the list's
            // display text appends it.
            Assert.Equal(4, liste.PlanerId);
            Assert.Equal("Neue Merkliste [Planer 4]", liste.DisplayText);
        }
    }
}
