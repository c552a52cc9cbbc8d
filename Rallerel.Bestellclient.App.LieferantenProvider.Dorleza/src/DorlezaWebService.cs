using System.Reflection;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Artikel;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellungen;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Kundendaten;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza
{
    /// <summary>
    /// Zugang zum Webservice des Lieferanten: Anmeldung und die Provider für Artikel, Bestellungen und
    /// Kundendaten. Der Dienst hält keine Sitzung; jeder Aufruf sendet die Zugangsdaten des
    /// KundendatenProvider mit.
    /// </summary>
    public class DorlezaWebService : ILieferantenWebService
    {
        private readonly ArtikelProvider _Artikel = new ArtikelProvider();

        private readonly BestellungenProvider _Bestellungen = new BestellungenProvider();

        private readonly KundendatenProvider _Kundendaten = new KundendatenProvider();

        private bool _IsLoggedIn = false;

        /// <summary>
        /// Der gemeinsame Client aller Aufrufe. DynamicServiceBinding.InitWebservice legt ihn an;
        /// null verwirft ihn, so dass der nächste Aufruf einen neuen Client anlegt.
        /// </summary>
        public static Bestellclient.BestellclientClient WebserviceClient { get; set; }

        public IArtikelProvider Artikel
        {
            get { return _Artikel; }
        }

        public IBestellungenProvider Bestellungen
        {
            get { return _Bestellungen; }
        }

        public IKundendatenProvider Kundendaten
        {
            get { return _Kundendaten; }
        }

        public bool IsLoggedIn
        {
            get { return _IsLoggedIn; }
        }

        /// <summary>
        /// Meldet mit KundendatenProvider.UserId und Password an: der Dienst prüft sie und liefert die
        /// Filialadressen des Kunden. Ein Fehlschlag zeigt den Dialog des WebServiceInvoker und gibt
        /// false zurück.
        /// </summary>
        public bool Login()
        {
            _IsLoggedIn = false;
            _IsLoggedIn = _Kundendaten.LadeKundenadressen(ApplicationVersion);
            return _IsLoggedIn;
        }

        /// <summary>
        /// Meldet beim Dienst ab und vergisst die Filialadressen.
        /// </summary>
        public void Logout()
        {
            if (_IsLoggedIn)
            {
                WebServiceInvoker.InvokeMethod<bool>(WebServiceLogOut, true);
            }
            _IsLoggedIn = false;
            _Kundendaten.Zuruecksetzen();
        }

        public string UserId
        {
            get { return _Kundendaten.UserId; }
        }

        public bool SupportsPlaner
        {
            get { return WebServiceInvoker.InvokeMethod<bool>(WebServiceSupportsPlaner, false); }
        }

        /// <summary>
        /// Version des gestarteten Programms, die der Dienst bei der Anmeldung prüft.
        /// </summary>
        private static string ApplicationVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? typeof(DorlezaWebService).Assembly).GetName().Version.ToString(); }
        }

        private static bool WebServiceLogOut()
        {
            DynamicServiceBinding.InitWebservice();
            return WebserviceClient.LogOut(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password);
        }

        private static bool WebServiceSupportsPlaner()
        {
            DynamicServiceBinding.InitWebservice();
            return WebserviceClient.SupportsPlaner();
        }
    }
}
