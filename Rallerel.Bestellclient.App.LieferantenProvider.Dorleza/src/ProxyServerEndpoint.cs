/*
 * Names the proxy server endpoints; Bestellclient is the only value.
 */
namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza
{
    public enum ProxyServerEndpoint
    {
        Bestellclient
    }
}
