/*
 * Checks that WebServiceInvoker.InvokeMethod runs the call with no SynchronizationContext and puts
 * the caller's context back afterwards.
 */
using System.Threading;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza;
using Xunit;

namespace Rallerel.Tests.Dorleza
{
    /// <summary>
    /// Die Aufrufe des Webservice laufen auch vom Fenster-Thread aus ohne dessen
    /// Synchronisationskontext: unter Mono blieb ein solcher Aufruf (Rechnungssuche, Anmeldung)
    /// sonst zeitweise hängen.
    /// </summary>
    public class WebServiceInvokerTests
    {
        [Fact]
        public void AufrufLaeuftOhneDenKontextDesAufrufersUndStelltIhnWiederHer()
        {
            var fensterKontext = new SynchronizationContext();
            SynchronizationContext vorher = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(fensterKontext);
            try
            {
                // It starts as the window context, so null afterwards shows that the call ran and
                // saw no context.
                SynchronizationContext imAufruf = fensterKontext;
                // The call returns true only for the argument passed in, so the result shows that
                // the argument reached it.
                bool ergebnis = WebServiceInvoker.InvokeMethod<bool, string>(
                    suchbegriff => { imAufruf = SynchronizationContext.Current; return suchbegriff == "R26-0001"; },
                    "R26-0001", false);

                Assert.True(ergebnis);
                Assert.Null(imAufruf);
                Assert.Same(fensterKontext, SynchronizationContext.Current);
            }
            finally
            {
                // The context is restored in finally, so other tests on this thread keep theirs
                // even when an assertion fails.
                SynchronizationContext.SetSynchronizationContext(vorher);
            }
        }
    }
}
