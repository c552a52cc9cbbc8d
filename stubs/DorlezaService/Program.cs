// Stand-in for the supplier's SOAP web service, which can't be had here: the host program.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Rallerel.Bestellclient.App.LieferantenProvider.Dorleza.Bestellclient;

namespace DorlezaService
{
    /// <summary>
    /// Startet den Dienst: mono DorlezaService.exe --port N [--data Datei]. Er antwortet unter
    /// http://127.0.0.1:N/Bestellclient.svc (SOAP 1.1, BasicHttpBinding) und läuft, bis der Prozess beendet wird.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string datei = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "dorleza.xml");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--data")
                    datei = args[i + 1];
            }
            if (port <= 0)
            {
                Console.Error.WriteLine("Aufruf: mono DorlezaService.exe --port N [--data Datei]");
                return 2;
            }

            Datenbestand daten = null;
            try
            {
                daten = Datenbestand.Laden(datei);
            }
            catch (Exception ex)
            {
                // Der Dienst läuft trotzdem und antwortet mit NoDatabaseException.
                Console.Error.WriteLine("Datenbestand {0} nicht lesbar: {1}", datei, ex.Message);
            }

            var binding = new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 };
            var host = new ServiceHost(new BestellclientService(daten), new Uri(string.Format("http://127.0.0.1:{0}/", port)));
            host.AddServiceEndpoint(typeof(IBestellclient), binding, "Bestellclient.svc");
            host.Open();
            Console.WriteLine("DorlezaService bereit: http://127.0.0.1:{0}/Bestellclient.svc", port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
