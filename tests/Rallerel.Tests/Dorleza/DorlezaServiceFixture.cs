// Test helper: starts the supplier web-service stand-in (stubs/DorlezaService) on a free loopback port and stops it.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Rallerel.Tests.Dorleza
{
    /// <summary>
    /// Startet DorlezaService.exe (aus dem Ausgabeordner der Tests) auf einem freien Port von 127.0.0.1.
    /// Url ist die Basisadresse für LieferantDorleza.WebServiceUrl, z. B. "http://127.0.0.1:40123/".
    /// </summary>
    public sealed class DorlezaServiceFixture : IDisposable
    {
        private readonly Process _Prozess;

        /// <summary>
        /// Basisadresse des Dienstes mit abschließendem Schrägstrich.
        /// </summary>
        public string Url { get; private set; }

        public DorlezaServiceFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(DorlezaServiceFixture).Assembly.CodeBase).LocalPath), "DorlezaService.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "--port " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            _Prozess = Process.Start(start);
            // Der Dienst meldet sich mit einer Zeile, sobald er Anfragen annimmt.
            string zeile = _Prozess.StandardOutput.ReadLine();
            if (zeile == null || !zeile.StartsWith("DorlezaService bereit"))
            {
                Dispose();
                throw new InvalidOperationException("DorlezaService.exe ist nicht gestartet.");
            }
            Url = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            if (!_Prozess.HasExited)
                _Prozess.Kill();
            _Prozess.WaitForExit(5000);
            _Prozess.Dispose();
        }
    }
}
