using System.Threading;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza;
using Xunit;

namespace Rallerel.Tests.Dorleza
{
    /// <summary>
    /// Fernaufrufe des Providers laufen ohne den SynchronizationContext des Fensters: unter Mono
    /// hing ein Aufruf auf dem Fenster-Thread sonst zeitweise bis zum Timeout (Artikeldetails aus
    /// der Merkliste, Laden der Bestellerfassung).
    /// </summary>
    public class WebServiceInvokerTests
    {
        private class FensterKontext : SynchronizationContext
        {
        }

        [Fact]
        public void Fernaufruf_laeuft_ohne_Kontext_des_Fensters_und_gibt_ihn_zurueck()
        {
            SynchronizationContext vorher = SynchronizationContext.Current;
            FensterKontext fenster = new FensterKontext();
            SynchronizationContext.SetSynchronizationContext(fenster);
            try
            {
                SynchronizationContext imAufruf = fenster;
                int ergebnis = WebServiceInvoker.InvokeMethod<int, int>(wert => { imAufruf = SynchronizationContext.Current; return wert + 1; }, 41, false);

                Assert.Equal(42, ergebnis);
                Assert.Null(imAufruf);
                Assert.Same(fenster, SynchronizationContext.Current);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(vorher);
            }
        }
    }
}
