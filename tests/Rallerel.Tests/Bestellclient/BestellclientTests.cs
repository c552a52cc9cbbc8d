/*
 * Runs the Bestellclient windows against a Dorleza web service supplied by a fixture: login and
 * logout, article search, sending, adding branches to an order, and saving and reopening orders.
 * Every step that touches windows goes through Ui.Run, which queues it on one long-lived STA
 * thread; the main window is created there once and reused by all tests. Modal dialogs are
 * answered by Dialoge, a background thread that finds new forms, sets each message box's result
 * from a queue (OK when the queue is empty) and counts them, and passes every other new form to
 * its Bei callback. The constructor saves a provider settings file and resets the current supplier
 * and user settings; Dispose closes the MDI children, stops Dialoge and deletes that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rallerel.Bestellclient;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza;
using Rallerel.Bestellclient.App.Shared.Bestellerfassung;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.Suche;
using Rallerel.Bestellclient.Formulare;
using Rallerel.Tests.Dorleza;
using Xunit;
using Suche = Rallerel.Bestellclient.Funktionen.ArtikelSuche;

namespace Rallerel.Tests.Bestellclient
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, so they never share the main
    /// window at the same time.
    /// </summary>
    [Collection("Dorleza")]
    public class BestellclientTests : IClassFixture<DorlezaServiceFixture>, IDisposable
    {
        /// <summary>
        /// A new instance for each test, created on the UI thread once the main window exists.
        /// </summary>
        private Dialoge _Dialoge;

        public BestellclientTests(DorlezaServiceFixture dienst)
        {
            // The path is set before anything saves or reads the settings, so the tests use their
            // own file in the temp folder.
            ProviderSettings.SettingsFilePath = Path.Combine(Path.GetTempPath(), "Bestellclient-Test.provider");
            // Saves the fixture's service address under the supplier's id; the supplier
            // constructed next reads it.
            new ProviderSettings { ProviderId = new LieferantDorleza().Id, WebServiceAddress = dienst.Url }.Save();
            // Wie beim Start des Programms liest der Lieferant seine Adresse aus Dorleza.provider.
            new LieferantDorleza();
            // Wie im Programm bleibt der Client des Dienstes bestehen; nur der eines anderen Dienstes wird verworfen.
            if (DorlezaWebService.WebserviceClient != null && !DorlezaWebService.WebserviceClient.Endpoint.Address.Uri.ToString().StartsWith(dienst.Url))
                DorlezaWebService.WebserviceClient = null;
            // Verworfene Clients anderer Tests halten unter Mono ihre Verbindungen; ohne höhere Grenze warten neue Aufrufe auf sie.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            // Every test starts logged out; the failed-login test asserts that the supplier is
            // still null.
            LieferantenManager.Instance.CurrentLieferant = null;
            UserSettings.CurrentUserSettings = new UserSettings();
            Ui.Run(() =>
            {
                // MainForm is static, so Program.Starten runs once per process, and later tests
                // reuse the window and its ribbon.
                if (Program.MainForm == null)
                {
                    Program.Starten();
                    Program.MainForm.Show();
                }
                // Created after the main window, so the window is in Dialoge's snapshot of known
                // forms and is never answered as a dialog.
                _Dialoge = new Dialoge();
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // The flag is set on each order form first, and then every MDI child is disposed,
                // so the next test starts with none open.
                foreach (BestellerfassungForm f in Program.MainForm.MdiChildren.OfType<BestellerfassungForm>()) f.BestellungGesendet = true;
                foreach (Form f in Program.MainForm.MdiChildren) f.Dispose();
                // Stops the scanning thread and waits for it before the next test creates a new
                // one.
                _Dialoge.Dispose();
            });
            // Runs after the UI step has finished, once nothing on the UI thread can still use the
            // file.
            File.Delete(ProviderSettings.SettingsFilePath);
        }

        [Fact]
        public void Anmeldung_mit_falschem_und_richtigem_Passwort_dann_Abmeldung()
        {
            Ui.Run(() =>
            {
                // A refused login leaves the form open, keeps the supplier null and shows exactly
                // one message.
                AnmeldungForm abgelehnt = Anmelden("lindner", "falsch");
                Assert.False(abgelehnt.IsDisposed);
                Assert.Null(LieferantenManager.Instance.CurrentLieferant);
                Assert.Equal(1, _Dialoge.Meldungen);
                abgelehnt.Dispose();

                // An accepted login closes and disposes the login form.
                Assert.True(Anmelden("lindner", "lindner123").IsDisposed);
                Assert.Same(LieferantDorleza.Instance, LieferantenManager.Instance.CurrentLieferant);
                Assert.Equal("Bestellclient Dorleza [ID: lindner]", Program.MainForm.Text);

                // Logout must clear the supplier, end the web service session and restore the
                // plain title.
                Klicke("btnLogout");
                Assert.Null(LieferantenManager.Instance.CurrentLieferant);
                Assert.False(LieferantDorleza.Instance.WebService.IsLoggedIn);
                Assert.Equal("Bestellclient", Program.MainForm.Text);
            });
        }

        [Fact]
        public void Artikelsuche_nach_jedem_Suchfeld()
        {
            Ui.Run(() =>
            {
                Anmelden("lindner", "lindner123");
                Klicke("btnArtikelSuchen");
                Assert.IsType<ArtikelSuche>(Program.MainForm.MdiChildren.Single());

                // Nummern sorts the results, so the assertion does not depend on the order the
                // service returns them in.
                Assert.Equal(new[] { 40012, 40013, 40029 }, Nummern(Suche.SucheArtikel(Provider(ProviderSearchField.Artikelnummer), "buch")));
                Assert.Equal(new[] { 40004 }, Nummern(Suche.SucheArtikel(Provider(ProviderSearchField.EAN), "4001230400048")));
                Assert.Equal(new[] { 40003 }, Nummern(Suche.SucheArtikel(Provider(ProviderSearchField.ArtikelnummerLieferantenLike), " 40003")));
                // The same range gives different articles for the order deadline field and for the
                // delivery date field, so each search applies its own date.
                var zeitraum = new DateRange { StartDate = new DateTime(2026, 2, 1), EndDate = new DateTime(2026, 2, 8) };
                Assert.Equal(new[] { 40003, 40004 }, Nummern(Suche.SucheArtikel(Provider(ProviderSearchField.Bestellschluss), zeitraum)));
                Assert.Equal(new[] { 40001, 40002 }, Nummern(Suche.SucheArtikel(Provider(ProviderSearchField.Auslieferdatum), zeitraum)));
                Assert.Equal(0, _Dialoge.Meldungen);

                // Eingaben, die keine Suche ergeben, werden gemeldet.
                Assert.Empty(Suche.SucheArtikel(Provider(ProviderSearchField.ArtikelnummerLieferantenLike), "abc").Artikel);
                // A range with only a start date is reported and returns nothing.
                Assert.Empty(Suche.SucheArtikel(Provider(ProviderSearchField.Bestellschluss), new DateRange { StartDate = DateTime.Today }).Artikel);
                // Two messages in total: the two rejected inputs, since the valid searches above
                // showed none.
                Assert.Equal(2, _Dialoge.Meldungen);
            });
        }

        [Fact]
        public void Bestellung_senden_und_in_den_offenen_Bestellungen_finden()
        {
            Ui.Run(() =>
            {
                Anmelden("lindner", "lindner123");
                // Index 1 picks the second branch the service returns for this customer.
                IKundendaten filiale = LieferantDorleza.Instance.WebService.Kundendaten.GetKundendaten()[1];
                BestellerfassungForm form = Bestellerfassung(40029);
                Bestellmengen(form).SetBestellmenge(filiale.KundenId, filiale.FilialId, 40029, 3);

                // Absenden? Ja; Erfolgsmeldung; Protokoll drucken? Nein.
                foreach (var antwort in new[] { DialogResult.Yes, DialogResult.OK, DialogResult.No }) _Dialoge.Antworten.Enqueue(antwort);
                // The answers are queued before the click, because the dialogs open while the
                // click handler is still running, and Dialoge takes them in order.
                Klicke("btnSubmitOrder");
                Assert.True(form.IsDisposed);
                Assert.Equal(3, _Dialoge.Meldungen);

                // Reads the first 300 open orders with article number 40029, which must include
                // the three units just sent for the branch.
                PagedResult<IOrderState> offen = Rallerel.Bestellclient.Funktionen.Bestellungen.SucheOffeneBestellungen(
                    new SuchProvider(ProviderSearchField.ArtikelNr, ProviderType.Textbox, "Artikel"), "40029", 0, 300);
                Assert.Contains(offen.DataRecords, o => o.FilialId == filiale.FilialId && o.Bestellmenge == 3);
            });
        }

        [Fact]
        public void Hinzugefuegte_Filiale_nimmt_Mengen_an()
        {
            Ui.Run(() =>
            {
                Anmelden("lindner", "lindner123");
                List<IKundendaten> filialen = LieferantDorleza.Instance.WebService.Kundendaten.GetKundendaten();
                // With the selection assistant on, opening an order asks for branches through a
                // form that Bei answers, here with the first branch only.
                UserSettings.CurrentUserSettings.BehaviorSettings.ShowAuswahlAssistent = true;
                _Dialoge.Bei = f => Auswahl(f, filialen[0]);
                BestellerfassungForm form = Bestellerfassung(40029);

                // Bei is replaced before the click, so the branch dialog opened by the button
                // ticks the first and the third branch.
                _Dialoge.Bei = f => Auswahl(f, filialen[0], filialen[2]);
                ((Button)form.Controls.Find("btnAddFiliale", true)[0]).PerformClick();
                Bestellmengen(form).SetBestellmenge(filialen[2].KundenId, filialen[2].FilialId, 40029, 4);

                Assert.Equal(4, Bestellmengen(form).GetBestellmenge(filialen[2].KundenId, filialen[2].FilialId, 40029));
                // The order's branch list must keep the first branch and the added third branch,
                // with FilialId 1 and 3.
                Assert.Equal(new[] { 1, 3 }, Bestellmengen(form).Bestellung.Select(b => b.FilialId));
            });
        }

        [Fact]
        public void Bestellung_speichern_und_wieder_oeffnen_auch_aus_der_Liste_der_letzten_Dateien()
        {
            Ui.Run(() =>
            {
                Anmelden("lindner", "lindner123");
                IKundendaten filiale = LieferantDorleza.Instance.WebService.Kundendaten.GetKundendaten()[0];
                BestellerfassungForm form = Bestellerfassung(40029);
                Bestellmengen(form).SetBestellmenge(filiale.KundenId, filiale.FilialId, 40029, 6);

                string datei = Path.Combine(Path.GetTempPath(), "Bestellclient-Test.xodr");
                // Deleted first, so File.Exists afterwards proves that the save wrote the file.
                File.Delete(datei);
                // The save dialog's file name field is its only editable combo box, and its
                // confirm button is found by the text Save.
                _Dialoge.Bei = f =>
                {
                    Alle(f).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                    Alle(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                };
                Klicke("btnSave");
                Assert.True(File.Exists(datei));

                // Opening the saved file must create a new form whose quantities match the saved
                // ones.
                FileManager.OpenFile(datei);
                BestellerfassungForm geoeffnet = Program.MainForm.MdiChildren.OfType<BestellerfassungForm>().Last();
                Assert.NotSame(form, geoeffnet);
                Assert.Equal(6, Bestellmengen(geoeffnet).GetBestellmenge(filiale.KundenId, filiale.FilialId, 40029));

                // The recent-files entry is the label whose Tag is the path; OnClick is protected,
                // so reflection raises the click.
                Label zuletzt = Alle(FileManager.MruCtrl).OfType<Label>().Single(l => datei.Equals(l.Tag));
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zuletzt, new object[] { EventArgs.Empty });
                // Three forms: the original, the one opened from the file and the one opened from
                // the list.
                Assert.Equal(3, Program.MainForm.MdiChildren.OfType<BestellerfassungForm>().Count());

                // A file with another extension is refused with a message; the save dialog above
                // was not a message box, so the count is 1.
                FileManager.OpenFile(Path.ChangeExtension(datei, ".txt"));
                Assert.Equal(1, _Dialoge.Meldungen);
                File.Delete(datei);
            });
        }

        private static SuchProvider Provider(ProviderSearchField feld)
        {
            // Search providers use the String type and the field's own name as their label.
            return new SuchProvider(feld, ProviderType.String, feld.ToString());
        }

        private static int[] Nummern(ArtikelSuchResult ergebnis)
        {
            return ergebnis.Artikel.Select(a => a.Artikelnummer).OrderBy(n => n).ToArray();
        }

        /// <summary>Öffnet wie das Programm eine Bestellerfassung mit dem Artikel.</summary>
        private static BestellerfassungForm Bestellerfassung(int artikelId)
        {
            // Opening the order form queues work on the message loop; DoEvents lets the MDI child
            // appear before it is looked up.
            var artikel = LieferantDorleza.Instance.WebService.Artikel.FindArtikelById(artikelId).Artikel;
            Rallerel.Bestellclient.Funktionen.Bestellungen.OpenBestellerfassung(artikel, 0, "Test");
            Application.DoEvents();
            BestellerfassungForm form = Program.MainForm.MdiChildren.OfType<BestellerfassungForm>().Last();
            // Activate and the following DoEvents make the form the active child before the tests
            // click ribbon buttons.
            form.Activate();
            Application.DoEvents();
            return form;
        }

        private static SpreadSheetData Bestellmengen(BestellerfassungForm form)
        {
            // The quantities live in the form's private BestellungManager field.
            return (SpreadSheetData)typeof(BestellerfassungForm).GetField("BestellungManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Hakt in der Filialauswahl genau die Filialen an und bestätigt.</summary>
        private static void Auswahl(Form f, params IKundendaten[] filialen)
        {
            CheckedListBox liste = Alle(f).OfType<CheckedListBox>().Single();
            // Each item is ticked when the given branches contain it, using the branch objects'
            // equality; every other item is unticked.
            for (int i = 0; i < liste.Items.Count; i++) liste.SetItemChecked(i, filialen.Contains(liste.Items[i]));
            // Setting DialogResult closes the modal selection form and returns control to the code
            // that opened it.
            f.DialogResult = DialogResult.OK;
        }

        private static void Klicke(string name)
        {
            // Ribbon buttons are private fields of RibbonMainForm; DoEvents afterwards handles
            // messages the click left queued.
            var item = (DevExpress.XtraBars.BarItem)typeof(RibbonMainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.MainForm);
            item.PerformClick();
            Application.DoEvents();
        }

        private static IEnumerable<Control> Alle(Control c)
        {
            // Walks the control tree depth first, yielding each parent before its children.
            foreach (Control k in c.Controls) { yield return k; foreach (Control e in Alle(k)) yield return e; }
        }

        private AnmeldungForm Anmelden(string benutzer, string passwort)
        {
            var anmeldung = new AnmeldungForm();
            anmeldung.Show();
            anmeldung.Controls.Find("txtBenutzername", true)[0].Text = benutzer;
            anmeldung.Controls.Find("txtPasswort", true)[0].Text = passwort;
            ((Button)anmeldung.Controls.Find("btnAnmelden", true)[0]).PerformClick();
            return anmeldung;
        }
    }

    /// <summary>
    /// Führt alle Schritte mit Fenstern auf einem einzigen STA-Thread aus, dem Thread des Hauptfensters,
    /// wie im Programm; Ausnahmen kommen beim Aufrufer an.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// The queue of steps waiting for the UI thread; the thread takes them one at a time in the
        /// order they were added.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Auftraege = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            // The consuming loop blocks until a step arrives; the background flag lets the process
            // exit while the thread still waits.
            var thread = new System.Threading.Thread(() => { WindowsFormsSynchronizationContext.AutoInstall = false; foreach (Action a in Auftraege.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action schritt)
        {
            // The step's exception is stored here on the UI thread and rethrown on the caller's
            // thread.
            Exception fehler = null;
            using (var fertig = new System.Threading.ManualResetEventSlim())
            {
                Auftraege.Add(() =>
                {
                    // DoEvents after the step handles queued messages, such as Dialoge's
                    // BeginInvoke calls, before the next step begins.
                    try { schritt(); Application.DoEvents(); }
                    catch (Exception ex) { fehler = ex; }
                    fertig.Set();
                });
                // The caller blocks until the step is done, so Run must not be called from a step:
                // the inner step would sit in the queue behind the step waiting for it.
                fertig.Wait();
            }
            // The exception is wrapped so its message reaches the caller, with the original kept
            // as the inner exception.
            if (fehler != null) throw new Exception(fehler.Message, fehler);
        }
    }

    /// <summary>
    /// Beantwortet die modalen Dialoge des Programms über einen Zeitgeber, der auch in deren
    /// Nachrichtenschleife läuft: Meldungen mit den vorgegebenen Antworten (sonst OK), andere Fenster über Bei.
    /// </summary>
    internal sealed class Dialoge : IDisposable
    {
        /// <summary>
        /// Forms already open when Dialoge is created go into this set and are never answered.
        /// </summary>
        private readonly HashSet<Form> _Gesehen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        private readonly System.Threading.Thread _Thread;
        /// <summary>
        /// volatile, so the loop on the scanning thread sees the flag that Dispose sets.
        /// </summary>
        private volatile bool _Ende;
        public readonly System.Collections.Concurrent.ConcurrentQueue<DialogResult> Antworten = new System.Collections.Concurrent.ConcurrentQueue<DialogResult>();
        /// <summary>
        /// The default answers only the branch selection, confirming whatever it has ticked; any
        /// other form is left alone.
        /// </summary>
        public Action<Form> Bei = f => { if (f is FormFilialAuswahl) f.DialogResult = DialogResult.OK; };
        /// <summary>
        /// Incremented only on the scanning thread; tests read it after their UI step has finished.
        /// </summary>
        public int Meldungen;

        public Dialoge()
        {
            _Thread = new System.Threading.Thread(() =>
            {
                while (!_Ende)
                {
                    System.Threading.Thread.Sleep(100);
                    Form[] offen;
                    // Copying OpenForms can throw InvalidOperationException when the UI thread
                    // changes the collection during the copy; the round is skipped and the next
                    // try comes 100 ms later.
                    try { offen = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    // A form is only handled once it has a handle and is visible, so BeginInvoke
                    // can reach it; the set makes sure each form is handled once.
                    foreach (Form form in offen.Where(f => f.IsHandleCreated && f.Visible && !_Gesehen.Contains(f)))
                    {
                        _Gesehen.Add(form);
                        // The message box form classes are nested inside MessageBox, which
                        // DeclaringType detects.
                        if (form.GetType().DeclaringType == typeof(MessageBox))
                        {
                            Meldungen++;
                            DialogResult antwort;
                            if (!Antworten.TryDequeue(out antwort)) antwort = DialogResult.OK;
                            // The result is set on the form's own thread; setting DialogResult on
                            // a modal form closes it.
                            form.BeginInvoke(new Action(() => form.DialogResult = antwort));
                        }
                        else
                        {
                            form.BeginInvoke(new Action(() => Bei(form)));
                        }
                    }
                }
            }) { IsBackground = true };
            _Thread.Start();
        }

        public void Dispose()
        {
            _Ende = true;
            // Join waits for the current round to finish, which takes at most about one 100 ms
            // sleep and one scan.
            _Thread.Join();
        }
    }
}
