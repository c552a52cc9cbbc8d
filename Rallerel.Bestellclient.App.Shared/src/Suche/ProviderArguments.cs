/*
 * Pairs a search provider with a search term of any type. Both are set through the constructor and
 * can be reassigned later.
 */
namespace Rallerel.Bestellclient.App.Shared.Suche
{
    public class ProviderArguments
    {
        private SuchProvider _Provider;
        private object _Suchbegriff;
        /// <summary>
        /// No argument is checked, so either value may be null.
        /// </summary>
        public ProviderArguments(SuchProvider provider, object suchbegriff)
        {
            Provider = provider;
            Suchbegriff = suchbegriff;
        }
        /// <summary>
        /// Suchprovider, der die Suchergebnisse für die UI bereit stellt.
        /// </summary>
        public SuchProvider Provider 
        {
            get { return _Provider; }
            set { _Provider = value; }
        }
        /// <summary>
        /// Suchbegriffe
        /// </summary>
        public object Suchbegriff 
        {
            get { return _Suchbegriff; }
            set { _Suchbegriff = value; }
        }
    }
}
