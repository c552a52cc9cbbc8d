// Stand-in for Microsoft SQL Server (no registry serves one here): entry point of a small TDS server on loopback.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Starts the server: <c>mono SqlServerStandIn.exe --port N --data DIR [--user U] [--password P]</c>.
    /// Each database is one SQLite file DIR/&lt;name&gt;.sqlite; master is created when missing.
    /// </summary>
    public static class Program
    {
        /// <summary>Folder that holds the database files.</summary>
        public static string DataDir;
        /// <summary>The SQL login that is accepted.</summary>
        public static string User, Password;

        /// <summary>Parses the command line and serves connections until the process is stopped.</summary>
        public static int Main(string[] args)
        {
            int port = 1433;
            DataDir = "data";
            User = ConfigurationManager.AppSettings["User"] ?? "sa";
            Password = ConfigurationManager.AppSettings["Password"] ?? "";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": DataDir = args[i + 1]; break;
                    case "--user": User = args[i + 1]; break;
                    case "--password": Password = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            DataDir = Path.GetFullPath(DataDir);
            Directory.CreateDirectory(DataDir);
            Databases.Create("master");

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + ((IPEndPoint)listener.LocalEndpoint).Port + ", data in " + DataDir);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var thread = new Thread(() =>
                {
                    try { new TdsSession(client).Run(); }
                    catch (Exception ex) { Console.Error.WriteLine("session ended: " + ex.Message); }
                    finally { client.Close(); }
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }

    /// <summary>The database files in the data folder.</summary>
    public static class Databases
    {
        /// <summary>The file of database <paramref name="name"/>, or null when there is none (names compare without case).</summary>
        public static string Find(string name)
        {
            foreach (string f in Directory.GetFiles(Program.DataDir, "*.sqlite"))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        /// <summary>Names of all databases, sorted.</summary>
        public static string[] List()
        {
            string[] files = Directory.GetFiles(Program.DataDir, "*.sqlite");
            for (int i = 0; i < files.Length; i++) files[i] = Path.GetFileNameWithoutExtension(files[i]);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            return files;
        }

        /// <summary>Creates the file of a new database; false when it exists already.</summary>
        public static bool Create(string name)
        {
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.StartsWith("."))
                throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
            if (Find(name) != null) return false;
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(Program.DataDir, name + ".sqlite") + ";Version=3"))
            {
                c.Open();
                using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA user_version=1"; cmd.ExecuteNonQuery(); }
            }
            return true;
        }
    }

    /// <summary>An error that goes back to the client as an ERROR token (SqlException on its side).</summary>
    public class SqlError : Exception
    {
        /// <summary>SQL Server's error number.</summary>
        public int Number;
        /// <summary>Severity.</summary>
        public byte Class;

        /// <summary>Creates the error.</summary>
        public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
    }
}
