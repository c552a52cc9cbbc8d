// Test helper: starts the SQL Server stand-in (stubs/SqlServer) on a free loopback port with a temporary data folder and stops it.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Rallerel.Tests.SqlServer
{
    /// <summary>
    /// Startet SqlServerStandIn.exe (aus dem Ausgabeordner der Tests) auf einem freien Port von 127.0.0.1
    /// mit einem leeren Datenordner; Server ist der Servername für SqlClient, z. B. "127.0.0.1,40123".
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process _Prozess;
        private readonly string _Datenordner;

        /// <summary>SQL-Login, das der Server annimmt.</summary>
        public const string User = "sa", Password = "Test-Passwort1";

        /// <summary>Servername für SqlClient ("127.0.0.1,Port").</summary>
        public string Server { get; private set; }

        public SqlServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _Datenordner = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SqlServerFixture).Assembly.CodeBase).LocalPath), "SqlServerStandIn.exe");
            string args = "--port " + port + " --data \"" + _Datenordner + "\" --user " + User + " --password " + Password;
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            _Prozess = Process.Start(start);
            // Der Server meldet sich mit einer Zeile, sobald er Verbindungen annimmt.
            string zeile = _Prozess.StandardOutput.ReadLine();
            if (zeile == null || !zeile.StartsWith("SQL Server stand-in listening"))
            {
                Dispose();
                throw new InvalidOperationException("SqlServerStandIn.exe ist nicht gestartet.");
            }
            Server = "127.0.0.1," + port;
        }

        /// <summary>Verbindungszeichenfolge mit SQL-Login für die Datenbank <paramref name="datenbank"/>.</summary>
        public string ConnectionString(string datenbank = "master")
        {
            return "Data Source=" + Server + ";Initial Catalog=" + datenbank + ";User ID=" + User + ";Password=" + Password;
        }

        public void Dispose()
        {
            if (!_Prozess.HasExited)
                _Prozess.Kill();
            _Prozess.WaitForExit(5000);
            _Prozess.Dispose();
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            try { Directory.Delete(_Datenordner, true); } catch (IOException) { }
        }
    }
}
