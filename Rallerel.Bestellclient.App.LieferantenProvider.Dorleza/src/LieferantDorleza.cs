/*
 * Implements an ILieferant supplier provider that records the most recently constructed object in
 * a static Instance property and reads a stored web service address when ProviderSettings.Load
 * returns settings. The address falls back to a default when none is set. The web service object
 * is created once on first use. A settings dialog lets the user change the address, adds a
 * trailing slash and saves it together with the provider's Id.
 */
using Rallerel.Bestellclient.App.Shared.Lieferanten;
using Rallerel.Bestellclient.App.Shared.Services;
using System;
using System.Windows.Forms;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza
{
    public class LieferantDorleza : ILieferant
    {
        protected static LieferantDorleza _Instance = null;

        private string _WebServiceUrl = null;

        private DorlezaWebService _WebService = null;

        private string _DefaultWebserviceUrl = "http://orders.supplier.example/";
        public LieferantDorleza()
        {
            // Each construction overwrites Instance, so it refers to the last object built.
            Instance = this;

            ProviderSettings settings = ProviderSettings.Load();

            if (settings != null)
            {
                WebServiceUrl = settings.WebServiceAddress;
            }
        }
        public static LieferantDorleza Instance
        {
            get { return _Instance; }
            private set { _Instance = value; }
        }
        public virtual Guid Id
        {
            // A fixed Guid, which ShowSettingsForm saves as ProviderId.
            get { return new Guid("{E7788CD9-62F2-42bc-A571-B62F7A289C35}"); }
        }
        public virtual string Name
        {
            get { return ProviderName; }
        }
        public static string ProviderName
        {
            get { return "Dorleza"; }
        }
        public ILieferantenWebService WebService
        {
            get
            {
                // Created on first access and reused on later calls.
                if (_WebService == null)
                {
                    _WebService = new DorlezaWebService();
                }
                return _WebService;
            }
        }
        public string DefaultWebserviceUrl
        {
            get { return _DefaultWebserviceUrl; }
            set { _DefaultWebserviceUrl = value; }
        }
        public virtual string WebServiceUrl
        {
            get
            {
                // A null or empty stored address yields DefaultWebserviceUrl.
                if (_WebServiceUrl != null && _WebServiceUrl.Length > 0)
                {
                    return _WebServiceUrl;
                }
                else
                {
                    return this.DefaultWebserviceUrl;
                }
            }
            set
            {
                _WebServiceUrl = value;
            }
        }

        public void ShowSettingsForm()
        {
            Formulare.EinstellungenForm form = new Formulare.EinstellungenForm();
            form.WebserviceUrl = WebServiceUrl;
            // The address changes and is saved only when the dialog returns OK.
            if (form.ShowDialog() == DialogResult.OK)
            {
                WebServiceUrl = form.WebserviceUrl;

                if (!WebServiceUrl.EndsWith("/"))
                {
                    WebServiceUrl += "/"; 
                }

                ProviderSettings settings = new ProviderSettings();
                settings.ProviderId = this.Id;
                settings.WebServiceAddress = WebServiceUrl;
                settings.Save();
            }
        }
    }
}
