/*
 * Builds and caches the WCF client for the Dorleza order service, and keeps the provider's service
 * address in a settings file. InitWebservice holds one client in
 * DorlezaWebService.WebserviceClient. When it needs a new client, it goes through Generate to
 * GetBindingProxy, which derives a basic HTTP binding and an endpoint from
 * LieferantDorleza.Instance.WebServiceUrl and the user's behavior settings. ProviderSettings is
 * written and read as XML, and Load returns a file's contents only when they belong to the current
 * provider instance.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using System.Xml.Serialization;

using Rallerel.Bestellclient.App.Shared.Storage;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Properties;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Kundendaten;
using Rallerel.Bestellclient.App.Shared.Settings;
using Rallerel.Bestellclient.App.Shared.WindowsApi;

namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza
{
    #region DynamicBindingProvider
    public static class DynamicBindingProvider
    {
        public static DynamicServiceBinding GetBindingProxy(ProxyServerEndpoint endpoint)
        {
            DynamicServiceBinding _DynamicServiceBinding = new DynamicServiceBinding();
            Binding _DynamicBinding = null;

            if (LieferantDorleza.Instance.WebServiceUrl.Contains("http://") || LieferantDorleza.Instance.WebServiceUrl.Contains("https://"))
            {
                // A secure address needs transport security, or the binding refuses its scheme.
                BasicHttpBinding _DynamicBinding1 = new BasicHttpBinding(LieferantDorleza.Instance.WebServiceUrl.Contains("https://") ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
                _DynamicBinding1.MaxBufferPoolSize = 524288;
                // The largest reply the client accepts comes from the user's behavior settings,
                // and WCF rejects any response that exceeds it.
                _DynamicBinding1.MaxReceivedMessageSize = UserSettings.CurrentUserSettings.BehaviorSettings.MaxReceivedMessageSize;
                _DynamicBinding = _DynamicBinding1;
            }

            // Opening a connection may take up to one minute, while sending a request and waiting
            // for its reply may each take up to ten minutes.
            _DynamicBinding.OpenTimeout = new TimeSpan(0, 1, 0);
            _DynamicBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);
            _DynamicBinding.SendTimeout = new TimeSpan(0, 10, 0);

            _DynamicServiceBinding.DynamicBinding = _DynamicBinding;
            // The service file is appended with no separator, so the configured address must end
            // with a slash for the file to become its last path segment.
            _DynamicServiceBinding.endPoint = new EndpointAddress(LieferantDorleza.Instance.WebServiceUrl + GetServiceFile(endpoint));

            return _DynamicServiceBinding;
        }
        /// <summary>
        /// Returns the same file name whatever endpoint value is passed.
        /// </summary>
        private static string GetServiceFile(ProxyServerEndpoint endpoint)
        {
            string webServicePath = "Bestellclient.svc";

            return webServicePath;
        }
    }
    #endregion

    #region DynamicServiceBinding
    public class DynamicServiceBinding
    {
        private System.ServiceModel.Channels.Binding _DynamicBinding;
        private System.ServiceModel.EndpointAddress _EndPoint;
        #region InitWebservice
        /// <summary>
        /// Returns the shared client ready for calls, and every caller gets the same instance until
        /// its channel faults or closes.
        /// </summary>
        public static Bestellclient.BestellclientClient InitWebservice()
        {
            // The client is reused across calls, so its state is checked each time: a faulted or
            // closed channel cannot be opened again, so it is dropped and a new client is created;
            // a created one is opened. Opened and other states return the client unchanged.
            if (DorlezaWebService.WebserviceClient != null)
            {
                switch (DorlezaWebService.WebserviceClient.State)
                {
                    case System.ServiceModel.CommunicationState.Faulted:
                    case System.ServiceModel.CommunicationState.Closed:
                        // Abort is used rather than Close, because Close on a faulted channel
                        // throws.
                        DorlezaWebService.WebserviceClient.Abort();
                        DorlezaWebService.WebserviceClient = null;
                        break;
                }
            }

            if (DorlezaWebService.WebserviceClient == null)
            {
                // A fresh binding is built from the current settings here, so a changed service
                // address or message size takes effect only when a client is recreated.
                DynamicServiceBinding _DynamicBinding = DynamicServiceBinding.Generate(ProxyServerEndpoint.Bestellclient);
                DorlezaWebService.WebserviceClient = new Bestellclient.BestellclientClient(_DynamicBinding.DynamicBinding, _DynamicBinding.endPoint);
            }

            if (DorlezaWebService.WebserviceClient.State == System.ServiceModel.CommunicationState.Created)
            {
                // If Open throws, the exception reaches the caller and the client stays stored,
                // and its state is checked again on the next call.
                DorlezaWebService.WebserviceClient.Open();
            }

            return DorlezaWebService.WebserviceClient;
        }

        public static KundendatenProvider Kundendaten
        {
            // The as cast yields null when the service's Kundendaten object is not a
            // KundendatenProvider.
            get { return LieferantDorleza.Instance.WebService.Kundendaten as KundendatenProvider; }
        }
        #endregion

        public static DynamicServiceBinding Generate(ProxyServerEndpoint endpoint)
        {
            return DynamicBindingProvider.GetBindingProxy(endpoint);
        }

        public System.ServiceModel.Channels.Binding DynamicBinding
        {
            get { return _DynamicBinding; }
            set { _DynamicBinding = value; }
        }

        public System.ServiceModel.EndpointAddress endPoint
        {
            get { return _EndPoint; }
            set { _EndPoint = value; }
        }

    }
    #endregion

    #region StoredProviderSettings
    /// <summary>
    /// XmlSerializer writes the public read-write properties and uses the parameterless constructor
    /// to create instances, and the static path is never written to the file.
    /// </summary>
    [Serializable]
    public class ProviderSettings
    {
        private Guid _ProviderId;
        private string _WebServiceAddress;
        /// <summary>
        /// The directory and the file name are joined with no separator, so the directory value
        /// needs a trailing one.
        /// </summary>
        public static string SettingsFilePath = string.Format("{0}Dorleza.provider", DefaultDirectories.ApplicationSettingsDir);
        public ProviderSettings() { }
        #region properties
        public Guid ProviderId
        {
            get { return _ProviderId; }
            set { _ProviderId = value; }
        }
        public string WebServiceAddress
        {
            get { return _WebServiceAddress; }
            set { _WebServiceAddress = value; }
        }
        #endregion

        /// <summary>
        /// Replaces the file with the current values, and any failure is shown in a message box
        /// instead of being thrown to the caller.
        /// </summary>
        public void Save()
        {
            try
            {
                if (System.IO.File.Exists(SettingsFilePath))
                    System.IO.File.Delete(SettingsFilePath);

                using (TextWriter tw = new StreamWriter(SettingsFilePath))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ProviderSettings));
                    xs.Serialize(tw, this);
                }
            }
            catch (Exception ex)
            {
                // The user is told that the address was not saved.
                TorreviaMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns null when the file is missing, cannot be read or parsed, or holds another
        /// provider id, so callers must treat null as meaning no stored settings.
        /// </summary>
        public static ProviderSettings Load()
        {
            if (System.IO.File.Exists(SettingsFilePath))
            {
                try
                {
                    using (TextReader tw = new StreamReader(SettingsFilePath))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(ProviderSettings));
                        ProviderSettings ret = (ProviderSettings)xs.Deserialize(tw);

                        // A file whose id differs from LieferantDorleza.Instance.Id is ignored, so
                        // settings saved for another provider instance are never applied.
                        if (ret.ProviderId == LieferantDorleza.Instance.Id)
                            return ret;
                    }
                }
                catch
                {

                }
            }
            return null;
        }
    }
    #endregion
}
