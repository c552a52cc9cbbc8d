/*
 * Tests the order-entry data behind the spreadsheet grid, using two fake articles and two branches
 * of customer 100. It covers quantities and sums, the turned view, and a save to a .xodr file that
 * BestellungManager loads back. It also covers regenerated positions, spreading a quantity through
 * the grid control, sorting and the row caption. Tests that change the static supplier and user
 * settings share the BestellclientShared collection, whose tests xUnit runs one at a time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Rallerel.Bestellclient.App.Shared.Bestellerfassung;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;
using Xunit;

namespace Rallerel.Tests.BestellclientShared
{
    [Collection("BestellclientShared")]
    public class BestellerfassungTests : Testumgebung
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the Bestellschluss dates the sort test sets
        /// stay within that test.
        /// </summary>
        private readonly FakeArtikel a1 = Artikel(11, "Film A", 20m, 15);
        private readonly FakeArtikel a2 = Artikel(12, "Film B", 10m);
        /// <summary>
        /// Cells are addressed by customer, branch and article number: (100, 2, 12) is Bonn and
        /// Film B.
        /// </summary>
        private readonly FakeFiliale f1 = Filiale(100, 1, "Köln");
        private readonly FakeFiliale f2 = Filiale(100, 2, "Bonn");

        private SpreadSheetData Erfassung()
        {
            SpreadSheetData data = new SpreadSheetData();
            data.FilialListe = new List<IKundendaten> { f1, f2 };
            data.GeneratePositionen(data.FilialListe, new List<IArtikel> { a1, a2 }, 0);
            return data;
        }

        [Fact]
        public void Bestellung_als_xodr_speichern_und_wieder_oeffnen()
        {
            FakeLieferant lieferant = new FakeLieferant();
            lieferant.Artikelstamm.AddRange(new IArtikel[] { a1, a2 });
            lieferant.Filialen.AddRange(new IKundendaten[] { f1, f2 });
            // Load looks articles up through this current supplier, as the reload after removing
            // a2 shows.
            LieferantenManager.Instance.CurrentLieferant = lieferant;
            SpreadSheetData data = Erfassung();
            data.SetBestellmenge(100, 2, 12, 7);
            string datei = Path.Combine(Ordner, "bestellung.xodr");

            // The handler is registered before data.Save() opens the dialog; it types the path
            // into the editable combo box and presses Save.
            BeimNaechstenDialog(d =>
            {
                AlleSteuerelemente(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                Klicke(d, "Save");
            });
            data.Save();
            BestellungManager geladen = BestellungManager.Load(datei);

            Assert.Equal(7, geladen.GetBestellmenge(100, 2, 12));
            Assert.Equal(0, geladen.GetBestellmenge(100, 1, 11));
            Assert.Equal(new[] { 11, 12 }, geladen.ArtikelListe.Select(a => a.Artikelnummer));
            Assert.Equal(2, geladen.FilialListe.Count);
            // 7 units of Film B at 10 give 70.
            Assert.Equal(70m, geladen.GetFilialGesamtsumme(100, 2));

            // An article the supplier no longer finds adds nothing to the sums.
            lieferant.Artikelstamm.Remove(a2);
            geladen = BestellungManager.Load(datei);
            // The quantity stays in the file, but an article missing from the Artikelstamm counts
            // in neither sum.
            Assert.Equal(0m, geladen.GetFilialGesamtsumme(100, 2));
            Assert.Equal(0m, geladen.GetArtikelGesamtsumme(12));
        }

        [Fact]
        public void Mengen_und_Summen_der_Erfassung()
        {
            SpreadSheetData data = Erfassung();
            // Zeilen sind Artikel, Spalten Filialen; danach Gesamtbetrag, Gesamtmenge, Zeilenkopf.
            data.SetCell(0, 1, 4);
            // The write to the total column has no lasting effect: the cell still returns the
            // row's sum 4, not 9.
            data.SetCell(0, data.TotalColumn, 9);

            Assert.Equal(4, data.GetBestellmenge(100, 2, 11));
            Assert.Equal(4, data.GetCell(0, data.TotalColumn));
            Assert.Equal(68m, data.GetCell(0, data.TotalSummeryColumn));
            Assert.Equal(4, data.GetArtikelGesamtmenge(11));

            // Turning the view swaps the axes, so the quantity moves to row 1 (branch 2), column 0
            // (article 11); the choice is also stored in the user settings.
            data.IsTwisted = true;
            Assert.Equal(4, data.GetCell(1, 0));
            Assert.Equal(2, data.Count);
            Assert.True(UserSettings.CurrentUserSettings.IsBestellerfassungTwisted);
        }

        [Fact]
        public void Neue_Positionen_behalten_Mengen_und_entfernen_alte_Artikel()
        {
            SpreadSheetData data = Erfassung();
            data.SetBestellmenge(100, 1, 11, 3);
            data.SetBestellmenge(100, 1, 12, 5);

            // Only f1 and a1 remain, so the kept position's 3 survives while article 12 is dropped
            // and reads 0.
            data.GeneratePositionen(new List<IKundendaten> { f1 }, new List<IArtikel> { a1 }, 0);

            Assert.Single(data.Bestellung);
            Assert.Equal(3, data.GetBestellmenge(100, 1, 11));
            Assert.Equal(0, data.GetBestellmenge(100, 1, 12));
        }

        [Fact]
        public void Menge_verteilen_auf_Zeile_und_alle_Zellen()
        {
            SpreadSheetData data = Erfassung();
            data.SetBestellmenge(100, 1, 11, 6);
            // The focus is on article 11 in branch 1, which holds 6.
            SpreadSheetBestellerfassung erfassung = Raster(data, 0);

            // AssignHorizontal copies the focused value along its own article row only.
            erfassung.AssignHorizontal();
            Assert.Equal(6, data.GetBestellmenge(100, 2, 11));
            Assert.Equal(0, data.GetBestellmenge(100, 2, 12));

            // AssignGlobal fills all four cells with 6: 2 branches × 2 articles × 6 = 24.
            erfassung.AssignGlobal();
            Assert.Equal(24, data.GetFilialGesamtmenge(100, 1) + data.GetFilialGesamtmenge(100, 2));
        }

        [Fact]
        public void Menge_verteilen_in_der_gedrehten_Ansicht()
        {
            SpreadSheetData data = new SpreadSheetData();
            // IsTwisted is set before the positions are made, so rows are branches and column 2 is
            // article 13.
            data.IsTwisted = true;
            data.FilialListe = new List<IKundendaten> { f1, f2 };
            data.GeneratePositionen(data.FilialListe, new List<IArtikel> { a1, a2, Artikel(13, "Film C", 1m) }, 0);
            data.SetBestellmenge(100, 1, 13, 6);
            SpreadSheetBestellerfassung erfassung = Raster(data, 2);

            erfassung.AssignVertikal();

            Assert.Equal(6, data.GetBestellmenge(100, 2, 13));
        }

        /// <summary>Das Raster der Bestellerfassung über den Daten, der Fokus in der ersten Zeile und der gegebenen Spalte.</summary>
        private static SpreadSheetBestellerfassung Raster(SpreadSheetData data, int spalte)
        {
            SpreadSheetBestellerfassung erfassung = new SpreadSheetBestellerfassung();
            erfassung.SetBestellmenge += delegate { };
            erfassung.InitGrid(data);
            // If the private field gridViewSpread is renamed, GetField returns null and this line
            // throws.
            GridView view = (GridView)typeof(SpreadSheetBestellerfassung)
                .GetField("gridViewSpread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(erfassung);
            view.FocusedRowHandle = 0;
            view.FocusedColumn = view.Columns[spalte];
            return erfassung;
        }

        [Fact]
        public void ListSorter_sortiert_nach_Eigenschaft_mit_leeren_Werten_zuletzt()
        {
            // ohne has no Bestellschluss and sorts last in both directions; sorted by
            // Einkaufspreis, the order follows the prices 1, 10 and 20.
            FakeArtikel ohne = Artikel(3, "C", 1m);
            a1.Bestellschluss = new System.DateTime(2024, 5, 1);
            a2.Bestellschluss = new System.DateTime(2024, 3, 1);
            List<FakeArtikel> liste = new List<FakeArtikel> { a1, ohne, a2 };

            Assert.Equal(new[] { 12, 11, 3 }, ListSorter.Sort(liste, "Bestellschluss", SortDirection.Ascending).Select(a => a.Artikelnummer));
            Assert.Equal(new[] { 11, 12, 3 }, ListSorter.Sort(liste, "Bestellschluss", SortDirection.Descending).Select(a => a.Artikelnummer));
            Assert.Equal(new[] { 3, 12, 11 }, ListSorter.Sort(liste, "Einkaufspreis", SortDirection.Ascending).Select(a => a.Artikelnummer));
        }

        [Fact]
        public void Anzeigeformat_und_Sortierung_aus_den_Einstellungen()
        {
            // Known placeholders are filled and an unknown one is kept as written; sorting by
            // Titel puts Film A in row 0 although a2 was passed first.
            UserSettings.CurrentUserSettings.ArtikelCaptionFormatString = "%ARTIKELNUMMER% %TITEL% %UNBEKANNT%";
            UserSettings.CurrentUserSettings.ArtikelSortColumn = "Titel";
            SpreadSheetData data = new SpreadSheetData();
            data.FilialListe = new List<IKundendaten> { f1 };
            data.GeneratePositionen(data.FilialListe, new List<IArtikel> { a2, a1 }, 0);

            Assert.Equal("11 Film A %UNBEKANNT%", data.GetRowCaption(0));
        }
    }
}
