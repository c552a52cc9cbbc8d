/*
 * Sets up each BestellclientShared test on a clean base. The constructor creates a temporary
 * folder, points XDG_DATA_HOME at it and clears the cached UserSettings and the current Lieferant;
 * Dispose clears both again and deletes the folder. Because that state is static and process-wide,
 * the collection definition makes xUnit run these tests one after another. Helpers answer a modal
 * dialog from a timer, find a button by its caption, and build articles and branches with settable
 * data. FakeLieferant serves both from public lists that it returns as they are.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;
using Rallerel.Bestellclient.App.Shared.Rechnungen;
using Rallerel.Bestellclient.App.Shared.Settings;
using Xunit;

namespace Rallerel.Tests.BestellclientShared
{
    /// <summary>
    /// Die Tests teilen statischen Zustand (Benutzereinstellungen, Lieferant) und Windows Forms; sie laufen nacheinander.
    /// </summary>
    [CollectionDefinition("BestellclientShared", DisableParallelization = true)]
    public class BestellclientSharedCollection { }

    /// <summary>
    /// Legt die Benutzerordner in ein leeres temporäres Verzeichnis und setzt die Einstellungen zurück.
    /// </summary>
    public abstract class Testumgebung : IDisposable
    {
        /// <summary>
        /// Unique per test instance, since xUnit builds a new instance for each test; the "N"
        /// format gives 32 hex digits without hyphens.
        /// </summary>
        protected readonly string Ordner = Path.Combine(Path.GetTempPath(), "bc-tests-" + Guid.NewGuid().ToString("N"));

        protected Testumgebung()
        {
            Directory.CreateDirectory(Ordner);
            // The variable is process-wide, so tests running in parallel would share it; the
            // collection definition keeps them sequential.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Ordner);
            // With the cache cleared, the next read of CurrentUserSettings yields a fresh object,
            // which the save-and-load test relies on.
            UserSettings.CurrentUserSettings = null;
            LieferantenManager.Instance.CurrentLieferant = null;
        }

        public void Dispose()
        {
            LieferantenManager.Instance.CurrentLieferant = null;
            UserSettings.CurrentUserSettings = null;
            // Only IOException is swallowed, for example from a file that is still open, so
            // Dispose does not fail the test; the folder may then stay behind.
            try { Directory.Delete(Ordner, true); } catch (IOException) { }
        }

        /// <summary>
        /// Bedient den nächsten modalen Dialog, sobald er offen ist, mit der Aktion (wie ein Anwender).
        /// </summary>
        protected static void BeimNaechstenDialog(Action<Form> aktion)
        {
            // A Windows Forms timer ticks on the thread's message loop. Ticks therefore keep
            // arriving while the modal dialog pumps messages and the caller is blocked inside
            // ShowDialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Picks the most recently opened modal form, which is the innermost one if dialogs
                // are stacked; with no modal form open, the search repeats on the next tick.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // The timer is disposed before the action runs, so the action fires only once,
                    // even if it closes the dialog or opens another.
                    timer.Dispose();
                    aktion(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Depth-first and lazy: each control, then all of its descendants, comes before its next
        /// sibling.
        /// </summary>
        protected static IEnumerable<Control> AlleSteuerelemente(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in AlleSteuerelemente(x)) yield return y;
            }
        }

        protected static void Klicke(Form dialog, string text)
        {
            // Mnemonic ampersands are dropped so that "&Yes" matches "Yes"; First throws
            // InvalidOperationException when no Button carries the text.
            AlleSteuerelemente(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>
        /// Unless given, the discount is 0 and the article is deliverable; all other properties
        /// keep their defaults.
        /// </summary>
        protected static FakeArtikel Artikel(int nr, string titel, decimal preis, double rabatt = 0, bool lieferbar = true)
        {
            return new FakeArtikel { Artikelnummer = nr, Titel = titel, Einkaufspreis = preis, Rabatt = rabatt, IstLieferbar = lieferbar };
        }

        protected static FakeFiliale Filiale(int kunde, int filiale, string ort)
        {
            // Filiale(1, 2, "Nord") gives the Bezeichnung "Filiale Nord"; Name and the remaining
            // fields stay null.
            return new FakeFiliale { KundenId = kunde, FilialId = filiale, Bezeichnung = "Filiale " + ort, Ort = ort };
        }
    }

    public class FakeArtikel : IArtikel
    {
        public int Artikelnummer { get; set; }
        public string Titel { get; set; }
        public DateTime? Bestellschluss { get; set; }
        /// <summary>
        /// Returns a new empty list on every read, so items added to it are lost.
        /// </summary>
        public List<ArtikelVeröffentlichungsDatum> VeroeffentlichungsDatum { get { return new List<ArtikelVeröffentlichungsDatum>(); } }
        public DateTime? Auslieferungsdatum { get; set; }
        public decimal Einkaufspreis { get; set; }
        public decimal EmpfohlenerVerkaufspreis { get; set; }
        public double Rabatt { get; set; }
        /// <summary>
        /// Rabatt is a percentage: 9m at 10 gives 9 - 0.9 = 8.1, and at 0 the net price equals
        /// Einkaufspreis.
        /// </summary>
        public decimal NettoEinkaufspreis { get { return Einkaufspreis - Einkaufspreis * (decimal)Rabatt / 100; } }
        public bool IstAktionsPreis { get; set; }
        public bool IstLieferbar { get; set; }
    }

    public class FakeFiliale : IKundendaten
    {
        public int KundenId { get; set; }
        public int FilialId { get; set; }
        public string Bezeichnung { get; set; }
        public string Name { get; set; }
        public string Strasse { get; set; }
        public string Plz { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
        public string EigeneNummer { get; set; }
        public string EigeneKennung { get; set; }
        public string Aufwandskonto { get; set; }
    }

    /// <summary>
    /// Ein angemeldeter Lieferant, der Artikel und Filialen aus Listen liefert.
    /// </summary>
    public class FakeLieferant : ILieferant, ILieferantenWebService, IArtikelProvider, IKundendatenProvider
    {
        /// <summary>
        /// FindArtikelById searches only this list; tests fill it directly.
        /// </summary>
        public List<IArtikel> Artikelstamm = new List<IArtikel>();
        /// <summary>
        /// GetKundendaten returns this same instance, so later changes are visible to callers.
        /// </summary>
        public List<IKundendaten> Filialen = new List<IKundendaten>();

        public Guid Id { get { return Guid.Empty; } }
        public string Name { get { return "Test"; } }
        /// <summary>
        /// One object serves as web service, article provider and customer data provider;
        /// Bestellungen is null.
        /// </summary>
        public ILieferantenWebService WebService { get { return this; } }
        public void ShowSettingsForm() { }

        public IArtikelProvider Artikel { get { return this; } }
        public IBestellungenProvider Bestellungen { get { return null; } }
        public IKundendatenProvider Kundendaten { get { return this; } }
        /// <summary>
        /// The object is always logged in, Login always succeeds, and planners are not supported.
        /// </summary>
        public bool IsLoggedIn { get { return true; } }
        public bool Login() { return true; }
        public void Logout() { }
        public string UserId { get { return "kunde"; } }
        public bool SupportsPlaner { get { return false; } }

        /// <summary>
        /// Returns all articles with that number, or an empty result if there are none; the
        /// showHidden overload ignores its flag.
        /// </summary>
        public ArtikelSuchResult FindArtikelById(int artikelId)
        {
            return new ArtikelSuchResult(Artikelstamm.Where(a => a.Artikelnummer == artikelId).ToList());
        }
        /// <summary>
        /// Name, barcode and date searches throw NotSupportedException, so any test that reaches
        /// them fails.
        /// </summary>
        public ArtikelSuchResult FindArtikelByName(string name) { throw new NotSupportedException(); }
        public ArtikelSuchResult FindArtikelById(int artikelId, bool showHidden) { return FindArtikelById(artikelId); }
        public ArtikelSuchResult FindArtikelByBarcode(string barcode) { throw new NotSupportedException(); }
        public ArtikelSuchResult FindByBestellSchluß(DateTime start, DateTime ende) { throw new NotSupportedException(); }
        public ArtikelSuchResult FindByAuslieferungsdatum(DateTime start, DateTime ende) { throw new NotSupportedException(); }
        public List<IPickupEntry> GetWarengruppen() { return new List<IPickupEntry>(); }
        public List<IPickupEntry> GetLabel() { return new List<IPickupEntry>(); }
        public List<IPickupEntry> GetGenre() { return new List<IPickupEntry>(); }
        public List<IPickupEntry> GetSysteme() { return new List<IPickupEntry>(); }
        public IArtikelDetails GetArtikelDetails(int artikelId) { return null; }
        public void SetMaxRecordCount(int count) { }

        public List<IKundendaten> GetKundendaten() { return Filialen; }
        public bool UpdatePassword(string oldPassword, string newPassword) { return false; }
    }
}
