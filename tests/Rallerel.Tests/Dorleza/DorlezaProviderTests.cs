/*
 * Runs the Dorleza provider's calls against the web service that DorlezaServiceFixture starts once
 * for the whole class. The calls cover login, article searches, sending, paging, changing and
 * deleting orders, delivered goods, invoices, the password change, selection lists and an aborted
 * channel. The constructor writes the settings file with the fixture's URL, creates the supplier,
 * clears the static WebserviceClient and makes the supplier current. Dispose stops the
 * DialogSchliesser and deletes that file. Most tests check how many message boxes DialogSchliesser
 * closed, where 0 means the provider reported no error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Kundendaten;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Rechnungen;
using Xunit;

namespace Rallerel.Tests.Dorleza
{
    /// <summary>
    /// Die Jobs des Lieferanten-Providers Dorleza (004) gegen den Stand-in des Webservice, so wie das
    /// Programm sie aufruft: LieferantDorleza mit der Adresse aus Dorleza.provider, Anmeldung,
    /// dann die Provider des WebService. Läuft nicht neben anderen Tests, weil es deren Meldungen
    /// mitzählen würde.
    /// </summary>
    [Collection("Dorleza")]
    public class DorlezaProviderTests : IClassFixture<DorlezaServiceFixture>, IDisposable
    {
        private readonly LieferantDorleza _Lieferant;
        /// <summary>
        /// It is created with the instance, so its watcher thread closes message boxes from the
        /// start of each test.
        /// </summary>
        private readonly DialogSchliesser _Dialoge = new DialogSchliesser();

        public DorlezaProviderTests(DorlezaServiceFixture dienst)
        {
            // Die Adresse des Dienstes kommt wie im Programm aus Dorleza.provider.
            ProviderSettings.SettingsFilePath = Path.Combine(Path.GetTempPath(), "Dorleza-Test.provider");
            new ProviderSettings { ProviderId = new LieferantDorleza().Id, WebServiceAddress = dienst.Url }.Save();
            _Lieferant = new LieferantDorleza();
            // The client is static; clearing it drops a channel left by an earlier test, such as
            // the one aborted in the last test.
            DorlezaWebService.WebserviceClient = null;
            LieferantenManager.Instance.CurrentLieferant = _Lieferant;
        }

        public void Dispose()
        {
            _Dialoge.Dispose();
            File.Delete(ProviderSettings.SettingsFilePath);
        }

        private ILieferantenWebService WebService
        {
            get { return _Lieferant.WebService; }
        }

        /// <summary>
        /// The credentials are set on the KundendatenProvider behind WebService.Kundendaten and
        /// then sent by Login; the cast throws if Kundendaten is of another type.
        /// </summary>
        private bool Anmelden(string login, string passwort)
        {
            var kunde = (KundendatenProvider)WebService.Kundendaten;
            kunde.UserId = login;
            kunde.Password = passwort;
            return WebService.Login();
        }

        [Fact]
        public void Anmeldung_mit_richtigem_und_falschem_Passwort()
        {
            Assert.True(Anmelden("lindner", "lindner123"));
            Assert.True(WebService.IsLoggedIn);
            Assert.Equal("lindner", WebService.UserId);
            // This account has the branches 1, 2 and 3.
            Assert.Equal(new[] { 1, 2, 3 }, WebService.Kundendaten.GetKundendaten().Select(k => k.FilialId));
            Assert.Equal(0, _Dialoge.Anzahl);

            // A wrong password logs out, empties the customer data and shows exactly one message
            // box.
            Assert.False(Anmelden("lindner", "falsch"));
            Assert.False(WebService.IsLoggedIn);
            Assert.Empty(WebService.Kundendaten.GetKundendaten());
            Assert.Equal(1, _Dialoge.Anzahl);

            // An address that can't be saved is reported.
            string datei = ProviderSettings.SettingsFilePath;
            // The folder named by a new GUID doesn't exist, so Save fails and shows the second
            // box; the path is set back afterwards so Dispose deletes the right file.
            ProviderSettings.SettingsFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Dorleza.provider");
            new ProviderSettings { ProviderId = _Lieferant.Id, WebServiceAddress = "http://127.0.0.1/" }.Save();
            ProviderSettings.SettingsFilePath = datei;
            Assert.Equal(2, _Dialoge.Anzahl);
        }

        [Fact]
        public void Artikelsuche_nach_Name_Barcode_und_Zeitraum()
        {
            Assert.True(Anmelden("lindner", "lindner123"));
            IArtikelProvider artikel = WebService.Artikel;

            // Results are sorted before comparing, so the order the service returns them in
            // doesn't matter.
            Assert.Equal(new[] { 40012, 40013, 40029 }, artikel.FindArtikelByName("Hörbuch").Artikel.Select(a => a.Artikelnummer).OrderBy(i => i));
            Assert.Equal(40004, artikel.FindArtikelByBarcode("4001230400048").Artikel.Single().Artikelnummer);
            Assert.Equal(new[] { 40003, 40004 }, artikel.FindByBestellSchluß(new DateTime(2026, 2, 1), new DateTime(2026, 2, 8)).Artikel.Select(a => a.Artikelnummer).OrderBy(i => i));
            Assert.Equal(new[] { 40001, 40002 }, artikel.FindByAuslieferungsdatum(new DateTime(2026, 2, 1), new DateTime(2026, 2, 8)).Artikel.Select(a => a.Artikelnummer).OrderBy(i => i));
            Assert.Equal(0, _Dialoge.Anzahl);
        }

        [Fact]
        public void Bestellung_steht_in_den_offenen_Bestellungen_und_laesst_sich_aendern_und_loeschen()
        {
            Assert.True(Anmelden("lindner", "lindner123"));
            IBestellungenProvider bestellungen = WebService.Bestellungen;
            var bestellung = new DefaultBestellung { KundenId = 10001, FilialId = 3 };
            bestellung.DefaultBestellungen.Add(new DefaultBestellPosition { ArtikelId = 40026, Menge = 2 });
            bestellung.DefaultBestellungen.Add(new DefaultBestellPosition { ArtikelId = 40028, Menge = 1 });

            IBestellungAntwort antwort = bestellungen.SendeBestellung(bestellung);
            Assert.False(antwort.IstFehlerhaft);
            string auftragsNr = antwort.AntwortPositionen[0].AuftragsNr;

            // Seiten zu einer Position: die zweite Seite holt PagingMethod mit derselben Suche.
            PagedResult<IOrderState> seite1 = bestellungen.GetOffeneNachdispoBestellungenByAuftragsNr(auftragsNr, 0, 1);
            // The first call holds one of the two positions, and PagingMethod with its
            // MethodParams and 1, 1 fetches the other, so 40026 is found in the union whichever
            // page it is on.
            var seite2 = (PagedResult<IOrderState>)seite1.PagingMethod(1, 1, seite1.MethodParams);
            Assert.Equal(2, seite1.TotalRecordCount);
            Assert.True(seite1.HasNextPage);
            IOrderState position = seite1.DataRecords.Concat(seite2.DataRecords).Single(o => o.ArtikelId == 40026);
            Assert.Equal(2, position.Bestellmenge);

            // UpdateOrder changes 2 to 5, addressed by order number, customer, branch and article;
            // after DeleteOrder only 40028 is left of the order.
            Assert.True(bestellungen.UpdateOrder(position.AuftragsNummer, 10001, 3, 40026, 5));
            Assert.Equal(5, bestellungen.GetOffeneNachdispoBestellungenByAuftragsNr(auftragsNr, 0, 10).DataRecords.Single(o => o.ArtikelId == 40026).Bestellmenge);
            Assert.True(bestellungen.DeleteOrder(position.AuftragsNummer, 10001, 3, 40026));
            Assert.Equal(new[] { 40028 }, bestellungen.GetOffeneNachdispoBestellungenByAuftragsNr(auftragsNr, 0, 10).DataRecords.Select(o => o.ArtikelId));
            Assert.Equal(0, _Dialoge.Anzahl);
        }

        [Fact]
        public void Gelieferte_Ware_seitenweise()
        {
            Assert.True(Anmelden("lindner", "lindner123"));
            // The results come one record per page; the second page, fetched through PagingMethod,
            // must again be article 40013.
            PagedResult<IOrderState> seite1 = WebService.Bestellungen.GetFertigeNachdispoBestellungenByArtikelNr("40013", 0, 1);
            var seite2 = (PagedResult<IOrderState>)seite1.PagingMethod(1, 1, seite1.MethodParams);

            Assert.True(seite1.TotalRecordCount > 1);
            Assert.Equal(40013, seite2.DataRecords.Single().ArtikelId);
            Assert.NotNull(seite1.DataRecords.Single().LieferscheinNummer);
            Assert.Equal(0, _Dialoge.Anzahl);
        }

        [Fact]
        public void Rechnungen_nach_Nummer_und_Datum()
        {
            Assert.True(Anmelden("lindner", "lindner123"));
            IBestellungenProvider bestellungen = WebService.Bestellungen;

            Rechnung rechnung = bestellungen.GetRechnungenByRechnungsNr("R26-0001", 0, 300).DataRecords.Single();
            Assert.Equal(16, rechnung.DetailPositionen.Count);

            // Ab Position 16 fehlt die erste Rechnung (16 Positionen); geholt wird in Blöcken zu 300.
            var ganz = bestellungen.GetRechnungenByRechnungsDatum("01.01.2026 - 31.12.2026", 0, 300).DataRecords;
            var abPosition16 = bestellungen.GetRechnungenByRechnungsDatum("01.01.2026 - 31.12.2026", 16, 300).DataRecords;
            Assert.Contains("R26-0001", ganz.Select(r => r.Belegnummer));
            // Both lists are sorted by document number, so only which invoices come back is
            // compared.
            Assert.Equal(ganz.Select(r => r.Belegnummer).Where(n => n != "R26-0001").OrderBy(n => n), abPosition16.Select(r => r.Belegnummer).OrderBy(n => n));
            // The year's invoices have more than 300 detail positions, so they don't fit into one
            // block of 300.
            Assert.True(ganz.Sum(r => r.DetailPositionen.Count) > 300);
            Assert.Equal(0, _Dialoge.Anzahl);
        }

        [Fact]
        public void Passwort_aendern()
        {
            Assert.True(Anmelden("brandt", "brandt789"));
            Assert.False(WebService.Kundendaten.UpdatePassword("falsch", "neu123"));
            Assert.True(WebService.Kundendaten.UpdatePassword("brandt789", "neu123"));
            // Die folgenden Aufrufe senden das neue Passwort.
            Assert.NotEmpty(WebService.Artikel.FindArtikelByName("Nord").Artikel);
            // The service process runs once for the whole class, so the old password is set back
            // for later tests that log in with it.
            Assert.True(WebService.Kundendaten.UpdatePassword("neu123", "brandt789"));
            Assert.Equal(0, _Dialoge.Anzahl);
        }

        [Fact]
        public void Auswahllisten()
        {
            Assert.True(Anmelden("lindner-einkauf", "einkauf456"));
            IArtikelProvider artikel = WebService.Artikel;

            Assert.Equal("Hörbuch", artikel.GetWarengruppen().Single(e => e.Id == 3).Anzeigetext);
            Assert.Equal(4, artikel.GetLabel().Count);
            Assert.Equal(6, artikel.GetGenre().Count);
            Assert.Equal("Konsole", artikel.GetSysteme().Single(e => e.Id == 4).Anzeigetext);
        }

        [Fact]
        public void Geschlossener_Kanal_wird_neu_angelegt()
        {
            Assert.True(Anmelden("lindner", "lindner123"));
            // Abort closes the static channel; the next call still succeeds without a message box,
            // so the provider opens a new channel.
            DorlezaWebService.WebserviceClient.Abort();

            Assert.NotNull(WebService.Artikel.GetArtikelDetails(40001));
            Assert.Equal(0, _Dialoge.Anzahl);

            // A secure address gets a binding with transport security.
            _Lieferant.WebServiceUrl = "https://127.0.0.1/";
            var binding = (BasicHttpBinding)DynamicServiceBinding.Generate(ProxyServerEndpoint.Bestellclient).DynamicBinding;
            Assert.Equal(BasicHttpSecurityMode.Transport, binding.Security.Mode);
        }
    }

    /// <summary>
    /// xUnit runs this collection by itself, after the parallel collections have finished.
    /// </summary>
    [CollectionDefinition("Dorleza", DisableParallelization = true)]
    public class DorlezaCollection
    {
    }

    /// <summary>
    /// Schließt die Meldungen (MessageBox), die die Provider bei Fehlern zeigen, und zählt sie.
    /// </summary>
    internal sealed class DialogSchliesser : IDisposable
    {
        /// <summary>
        /// Holds the boxes already handled; Add returns false for a box seen on an earlier poll, so
        /// each box is closed and counted once.
        /// </summary>
        private readonly HashSet<Form> _Geschlossen = new HashSet<Form>();
        /// <summary>
        /// It is volatile, so the watcher loop sees the write made by Dispose.
        /// </summary>
        private volatile bool _Ende;
        private readonly Thread _Thread;

        public DialogSchliesser()
        {
            // Polls every 100 ms and picks forms whose type is nested inside MessageBox. A handle
            // is required because BeginInvoke throws without one. Close then runs on the form's
            // own thread.
            _Thread = new Thread(() =>
            {
                while (!_Ende)
                {
                    Thread.Sleep(100);
                    foreach (Form form in Offen())
                    {
                        if (form.GetType().DeclaringType == typeof(MessageBox) && form.IsHandleCreated && _Geschlossen.Add(form))
                            form.BeginInvoke(new Action(form.Close));
                    }
                }
            }) { IsBackground = true };
            _Thread.Start();
        }

        public int Anzahl
        {
            get { return _Geschlossen.Count; }
        }

        /// <summary>
        /// Enumerating OpenForms throws InvalidOperationException if the collection changes
        /// meanwhile; the empty array just skips this poll.
        /// </summary>
        private static Form[] Offen()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        /// <summary>
        /// Ends the loop and waits for the thread, which takes about one 100 ms sleep plus one
        /// pass.
        /// </summary>
        public void Dispose()
        {
            _Ende = true;
            _Thread.Join();
        }
    }
}
