/*
 * Exercises several shared client parts, each in its own test. These are UndoHandler's undo and
 * redo with its change notice, and BackgroundWorkerDialog's progress reports delivered through a
 * window thread. Also covered are DatevRechnungsHelper's grouping of DATEV lines into invoices
 * with details, and SuchPanel's hand-over of a search value to the chosen provider. The last two
 * are the paging navigator's next-page button and a save-and-reload round trip of UserSettings.
 * Private controls are reached by reflection, and as members of the BestellclientShared collection
 * the tests run one after another on Testumgebung's fresh folder and reset settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using Rallerel.Bestellclient.App.Shared;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Rechnungen;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.StatusBackgroundOverlay;
using Rallerel.Bestellclient.App.Shared.Suche;
using Rallerel.Bestellclient.App.Shared.Undo;
using Xunit;
using Navigator = Rallerel.Bestellclient.App.Shared.UnboundDataNavigator.UnboundDataNavigator;

namespace Rallerel.Tests.BestellclientShared
{
    [Collection("BestellclientShared")]
    public class WerkzeugeTests : Testumgebung
    {
        [Fact]
        public void Rueckgaengig_und_Wiederholen()
        {
            UndoHandler handler = new UndoHandler();
            List<string> protokoll = new List<string>();
            int meldungen = 0;
            // Counts how often a change of the undo state is reported.
            handler.CanUndoStateChanged += delegate { meldungen++; };

            // The last argument is handed to both callbacks, hence "undo 5" and "redo 5".
            handler.AddUndoAction("Menge", t => protokoll.Add("undo " + t), t => protokoll.Add("redo " + t), 5);
            handler.Undo();
            Assert.False(handler.CanUndo);
            Assert.True(handler.CanRedo);
            handler.Redo();
            // With the redo stack empty, this second Redo does nothing; the log holds only one
            // redo.
            handler.Redo();

            Assert.Equal(new[] { "undo 5", "redo 5" }, protokoll);
            Assert.True(handler.CanUndo);
            // Three fits one notice each for the add, the undo and the effective redo; the empty
            // Redo adds none.
            Assert.Equal(3, meldungen);

            handler.Undo();
            // A new action added after an undo drops whatever could have been redone.
            handler.AddUndoAction("Menge", t => protokoll.Add("undo " + t), t => protokoll.Add("redo " + t), 6);
            Assert.False(handler.CanRedo);
        }

        [Fact]
        public void Wartedialog_zeigt_Fortschritt_in_Prozent()
        {
            List<int> fortschritt = new List<int>();
            // Wie im Programm laufen Dialog und Meldungen des Hintergrund-Threads über den Fenster-Thread. Monos
            // WindowsFormsSynchronizationContext stellt an den Thread zu, der ihn zuerst benutzt hat; daher ein eigener.
            Rallerel.Tests.Bestellclient.Ui.Run(() =>
            {
                // A plain Control serves as the window. Reading Handle creates its native window
                // on this thread, which BeginInvoke and Invoke need.
                using (System.Windows.Forms.Control fenster = new System.Windows.Forms.Control())
                using (BackgroundWorkerDialog dialog = new BackgroundWorkerDialog())
                {
                    IntPtr handle = fenster.Handle;
                    // Posts from the dialog now go to fenster. The finally block resets the
                    // context so that later code on this thread does not use the disposed control.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new FensterKontext(fenster));
                    try
                    {
                        // So meldet das Senden einer Bestellung den Fortschritt je gesendeter Filiale.
                        dialog.Properties.ProgresBarType = ProgresBarType.Percent;
                        dialog.ProgressChanged += (s, e) => fortschritt.Add(e.ProgressPercentage);
                        // Progress is reported from DoWork, and e.Result becomes the return value
                        // of ShowDialogAsync.
                        dialog.DoWork += (s, e) => { dialog.ReportProgress(50); dialog.ReportProgress(100); e.Result = "gesendet"; };

                        Assert.Equal("gesendet", dialog.ShowDialogAsync());
                    }
                    finally
                    {
                        System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    }
                }
            });
            // Both reports arrived, in order, before Run returned.
            Assert.Equal(new[] { 50, 100 }, fortschritt);
        }

        [Fact]
        public void DATEV_Buchungszeilen_werden_zu_Rechnungen_mit_Details()
        {
            List<DatevRechnungsPosition> zeilen = new List<DatevRechnungsPosition>
            {
                new DatevRechnungsPosition { Belegnummer = "R2", Betrag = 5, NettoVollMwSt = 40, FibuNr = "D2" },
                new DatevRechnungsPosition { Belegnummer = "R1", Betrag = 10, NettoVollMwSt = 100, NettoErmMwSt = 50, FibuNr = "D1" },
                new DatevRechnungsPosition { Belegnummer = "R1", Betrag = 20 },
            };
            List<RechnungsDetailPosition> details = new List<RechnungsDetailPosition>
            {
                new RechnungsDetailPosition { RechnungsNummer = "R1", ArtikelId = 7 },
                new RechnungsDetailPosition { RechnungsNummer = "R2", ArtikelId = 8 },
            };

            List<Rechnung> rechnungen = new List<Rechnung>();
            // Lines with the same Belegnummer are joined into one invoice; the list ends in R1, R2
            // order although R2 came first.
            DatevRechnungsHelper.AddFromDatevRechnungsPositionen(rechnungen, zeilen);
            // Details are attached wherever RechnungsNummer equals Belegnummer.
            DatevRechnungsHelper.AddDetailPositionen(rechnungen, details);

            Assert.Equal(new[] { "R1", "R2" }, rechnungen.Select(r => r.Belegnummer));
            Rechnung r1 = rechnungen.FindByRechnungsNr("R1");
            Assert.Equal(2, r1.DatevPositionen.Count);
            // GetGesamtPreis sums Betrag over the lines: 10 + 20 = 30. Gesamtpreis 150 matches 100
            // + 50 from the first R1 line, since the second carries no net amounts.
            Assert.Equal(30, r1.DatevPositionen.GetGesamtPreis());
            Assert.Equal(150, r1.Gesamtpreis);
            // The FibuNr comes from the first R1 line; the second has none.
            Assert.Equal("D1", r1.FibuNr);
            Assert.Equal(7, r1.DetailPositionen.Single().ArtikelId);
            Assert.Equal(8, rechnungen.FindByRechnungsNr("R2").DetailPositionen.Single().ArtikelId);

            // A later line for an existing invoice does not replace its FibuNr: D9 is dropped and
            // D2 stays.
            DatevRechnungsHelper.AddFromDatevRechnungsPositionen(rechnungen, new List<DatevRechnungsPosition> { new DatevRechnungsPosition { Belegnummer = "R2", Betrag = 1, FibuNr = "D9" } });
            Assert.Equal("D2", rechnungen.FindByRechnungsNr("R2").FibuNr);
        }

        [Fact]
        public void Suchpanel_gibt_die_Eingabe_an_den_gewaehlten_Provider()
        {
            SuchPanel panel = new SuchPanel();
            List<object> gesucht = new List<object>();
            SuchProvider titel = new SuchProvider(ProviderSearchField.Titel, ProviderType.Filter, SuchProviderTitel.Titel);
            SuchProvider datum = new SuchProvider(ProviderSearchField.Lieferscheindatum, ProviderType.DateTime, "Lieferschein Datum");
            titel.BeginSearch += (s, e) => gesucht.Add(e.SearchValues);
            datum.BeginSearch += (s, e) => gesucht.Add(e.SearchValues);

            // titel, added with true, receives the first search before any selection is made;
            // datum is added with the default.
            panel.AddSuchProvider(titel, true);
            panel.AddSuchProvider(datum);
            panel.SetSearchValue("Matrix");
            panel.StartSuche();
            ImageComboBoxEdit auswahl = (ImageComboBoxEdit)typeof(SuchPanel)
                .GetField("icmbProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
            // Index 1 is datum, the second provider added, so the next search goes there.
            auswahl.SelectedIndex = 1;
            panel.SetSearchValue(new DateRange { StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 1, 31) });
            panel.StartSuche();

            // Text arrives as the raw string, and the date range as the DateRange object itself.
            Assert.Equal("Matrix", gesucht[0]);
            DateRange bereich = Assert.IsType<DateRange>(gesucht[1]);
            Assert.Equal(new DateTime(2024, 1, 31), bereich.EndDate);
            // Although built with Lieferscheindatum, datum afterwards reports Lieferdatum.
            Assert.Equal(ProviderSearchField.Lieferdatum, datum.SuchFelder);
        }

        [Fact]
        public void Navigator_holt_die_naechste_Seite()
        {
            // 25 records in pages of 10: 1-10, 11-20 and 21-25.
            List<int> daten = Enumerable.Range(1, 25).ToList();
            // Declared first so that the lambda can refer to itself. Each page carries
            // PagingMethod and MethodParams, which the navigator uses to fetch the next page.
            PagingMethodDelegate seite = null;
            seite = (start, limit, args) => new PagedResult<int>
            {
                DataRecords = daten.Skip(start).Take(limit).ToList(),
                StartIndex = start, PageRecordLimit = limit, TotalRecordCount = daten.Count,
                HasPreviusPage = start > 0, HasNextPage = start + limit < daten.Count,
                PagingMethod = seite, MethodParams = args
            };
            Navigator navigator = new Navigator();
            navigator.DataSource = seite(0, 10, new object[] { "Suchbegriff" });
            SimpleButton weiter = (SimpleButton)typeof(Navigator)
                .GetField("btnRight", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(navigator);

            // The clicks load start 10, then start 20. Take(10) from 20 yields 21 to 25, and
            // HasNextPage becomes 20 + 10 < 25, which is false, so the button is disabled.
            weiter.PerformClick();
            weiter.PerformClick();

            PagedResult<int> letzte = (PagedResult<int>)navigator.DataSource;
            Assert.Equal(new[] { 21, 22, 23, 24, 25 }, letzte.DataRecords);
            // The original arguments travel along from page to page.
            Assert.Equal("Suchbegriff", letzte.MethodParams[0]);
            Assert.False(weiter.Enabled);
        }

        [Fact]
        public void Benutzereinstellungen_werden_gespeichert_und_geladen()
        {
            // After the base reset, this read yields a new settings object; values in four
            // different sub-objects are changed.
            UserSettings.CurrentUserSettings.LayoutSettings.PlanerPanelVisibility = PanelDisplayStyle.DockFill;
            UserSettings.CurrentUserSettings.LayoutSettings.ColorSettings.NichtLieferbar = System.Drawing.Color.Red;
            UserSettings.CurrentUserSettings.PrintSettingsBestellerfassung.PrintLandscape = true;
            UserSettings.CurrentUserSettings.FilialSortColumn = "Ort";

            // Save reports success, and clearing the cache makes the next read load the saved
            // values.
            Assert.True(UserSettings.Save());
            UserSettings.CurrentUserSettings = null;

            UserSettings geladen = UserSettings.CurrentUserSettings;
            Assert.Equal(PanelDisplayStyle.DockFill, geladen.LayoutSettings.PlanerPanelVisibility);
            // Compared by ToArgb, because Color equality also compares names and a loaded colour
            // need not be the named Red.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), geladen.LayoutSettings.ColorSettings.NichtLieferbar.ToArgb());
            Assert.True(geladen.PrintSettingsBestellerfassung.PrintLandscape);
            Assert.Equal("Ort", geladen.FilialSortColumn);
            // This value is never set above, so the check shows that an unchanged default survives
            // the round trip as true.
            Assert.True(geladen.BehaviorSettings.ShowAuswahlAssistent);
        }

        /// <summary>
        /// Post maps to BeginInvoke and returns at once; Send maps to Invoke and blocks until the
        /// callback has run on the control's thread.
        /// </summary>
        private sealed class FensterKontext : System.Threading.SynchronizationContext
        {
            private readonly System.Windows.Forms.Control _Fenster;
            public FensterKontext(System.Windows.Forms.Control fenster) { _Fenster = fenster; }
            public override void Post(System.Threading.SendOrPostCallback d, object state) { _Fenster.BeginInvoke(d, state); }
            public override void Send(System.Threading.SendOrPostCallback d, object state) { _Fenster.Invoke(d, state); }
        }
    }
}
