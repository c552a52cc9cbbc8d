using System.Collections.Generic;
using System.Linq;
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Orm;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Kundendaten
{
    /// <summary>
    /// Zugangsdaten des Kunden und seine Filialadressen beim Lieferanten. UserId und Password setzt
    /// die Anmeldung vor DorlezaWebService.Login; jeder Aufruf des Dienstes sendet sie mit.
    /// </summary>
    public class KundendatenProvider : IKundendatenProvider
    {
        private List<IKundendaten> _Kundenadressen = null;

        /// <summary>
        /// Anmeldename des Kunden.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Passwort des Kunden.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Die Filialadressen des Kunden mit seinen eigenen Angaben; geladen bei der Anmeldung. Ohne
        /// Anmeldung eine leere Liste.
        /// </summary>
        public List<IKundendaten> GetKundendaten()
        {
            return _Kundenadressen ?? new List<IKundendaten>();
        }

        /// <summary>
        /// Ändert das Passwort beim Lieferanten. Danach senden alle Aufrufe das neue Passwort.
        /// </summary>
        public bool UpdatePassword(string oldPassword, string newPassword)
        {
            bool result = WebServiceInvoker.InvokeMethod<bool, string, string>(WebServiceUpdatePasswort, oldPassword, newPassword, true);
            if (result)
            {
                Password = newPassword;
            }
            return result;
        }

        /// <summary>
        /// Holt die Filialadressen mit UserId und Password; true, wenn der Dienst sie geliefert hat.
        /// </summary>
        internal bool LadeKundenadressen(string applicationVersion)
        {
            _Kundenadressen = WebServiceInvoker.InvokeMethod<List<IKundendaten>, string>(WebServiceGetKundenadressen, applicationVersion, false);
            if (_Kundenadressen != null)
            {
                _Kundenadressen = IKundendatenListHelper.LoadEigeneDaten(_Kundenadressen, LieferantDorleza.ProviderName);
            }
            return _Kundenadressen != null;
        }

        /// <summary>
        /// Vergisst die Filialadressen nach der Abmeldung.
        /// </summary>
        internal void Zuruecksetzen()
        {
            _Kundenadressen = null;
        }

        private static List<IKundendaten> WebServiceGetKundenadressen(string applicationVersion)
        {
            DynamicServiceBinding.InitWebservice();
            Bestellclient.Kunde[] adressen = DorlezaWebService.WebserviceClient.GetKundenadressen(DynamicServiceBinding.Kundendaten.UserId, DynamicServiceBinding.Kundendaten.Password, applicationVersion);
            return adressen == null ? null : adressen.Cast<IKundendaten>().ToList();
        }

        private static bool WebServiceUpdatePasswort(string oldPassword, string newPassword)
        {
            DynamicServiceBinding.InitWebservice();
            // Der Dienst erwartet das neue Passwort vor dem bisherigen.
            return DorlezaWebService.WebserviceClient.UpdatePasswort(DynamicServiceBinding.Kundendaten.UserId, newPassword, oldPassword);
        }
    }
}
