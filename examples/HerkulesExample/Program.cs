// Example: the host application's part for the Herkules kernel: application data, data layer, modules, one option and one right.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using Rallerel.Herkules.Kernel;
using Rallerel.Herkules.SharedInterfaces.Kernel;
using Rallerel.Herkules.SharedInterfaces.Options;
using Rallerel.Herkules.SharedInterfaces.Permissions;

namespace HerkulesExample
{
    /// <summary>
    /// Main runs the host sequence in a fixed order: it optionally creates the database, then
    /// configures the kernel, loads the layers, starts the modules, works with one option and one
    /// right, and finally stops the modules.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Fixed ids for the example. KategorieId serves both the option category and the rights
        /// category, and FilialId serves both the active branch and the permission target.
        /// </summary>
        private static readonly Guid ProgrammId = new Guid("5E0A6C1B-2F7D-4B8E-9C3A-0D1E2F3A4B5C");
        private static readonly Guid FilialId = new Guid("7A1B2C3D-4E5F-4061-8273-94A5B6C7D8E9");
        private static readonly Guid KategorieId = new Guid("1C2D3E4F-5A6B-4C7D-8E9F-A0B1C2D3E4F5");
        private static readonly Guid OptionId = new Guid("2D3E4F5A-6B7C-4D8E-9FA0-B1C2D3E4F5A6");
        private static readonly Guid RechtId = new Guid("3E4F5A6B-7C8D-4E9F-A0B1-C2D3E4F5A6B7");

        private static void Main(string[] args)
        {
            string dalFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dal");
            // Only an exact, case-sensitive "--init" as the first argument creates the database;
            // any further arguments are ignored.
            if (args.Length > 0 && args[0] == "--init")
            {
                // The DataAccessLayer's config file and the schema script are both expected in the
                // Dal folder below the application's base directory.
                CreateDatabase(Path.Combine(dalFolder, "Rallerel.Herkules.Dal.HerkulesSys.dll.config"), Path.Combine(dalFolder, "HerkulesSys.sql"));
            }

            // Der Host: Kernel anlegen, Anwendung und Umgebung angeben, Schichten laden, Module starten.
            Kernel kernel = Kernel.Instance;
            kernel.ExceptionManager.Install(true);
            // The casts assume that the kernel's Application and ApplicationEnvironment are the
            // concrete Application and ApplicationEnvironment types; any other type throws
            // InvalidCastException.
            Application application = (Application)kernel.Application;
            application.ApplicationId = ProgrammId;
            application.ApplicationName = "HerkulesExample";
            application.ApplicationVersion = new Version(1, 0);
            Branch branch = new Branch();
            branch.BranchId = FilialId;
            branch.BranchName = "Filiale 1";
            ((ApplicationEnvironment)kernel.ApplicationEnvironment).ActiveBranch = branch;

            // The keys printed below are read only after LoadDataAccessLayers has run.
            kernel.LoadDataAccessLayers();
            kernel.LoadPresentationLayers();
            kernel.StartModules();
            // This reads the kernel's _dataBaseManager field directly and prints each key of its
            // DataBaseList.
            foreach (object identifier in kernel._dataBaseManager.DataBaseList.Keys)
            {
                Console.WriteLine("DataAccessLayer geladen: " + identifier);
            }

            // Eine Option: registrieren, gespeicherten Wert laden und Definition speichern (wie der ModuleManager), um eins erhöhen (der Kernel speichert ihn), wieder laden.
            IOptionManager options = kernel.OptionManager;
            options.RegisterOptionCategorie(new OptionCategorie(KategorieId, "Beispiel"));
            // The option starts with 0 as its value and is a GlobalOption of type int in the
            // example category.
            Option starts = new Option(OptionId, 0, OptionType.GlobalOption);
            starts.Name = "Anzahl der Starts";
            starts.DataType = typeof(int);
            starts.CategorieId = KategorieId;
            options.RegisterOption(starts);
            options.LoadDataValues();
            options.StoreDataValues();
            int before = options.GetOptionValue<int>(OptionId);
            // Worked example: if 4 was stored, before is 4 and Value becomes 5. After the reload,
            // GetOptionValue returns 5 if the new value was saved.
            starts.Value = before + 1;
            options.LoadDataValues();
            Console.WriteLine("Option '" + starts.Name + "': gelesen " + before + ", gespeichert und wieder gelesen " + options.GetOptionValue<int>(OptionId));

            // Ein Recht: registrieren (Vorgabe: nicht erlaubt), für die Filiale erlauben (der Kernel speichert es), neu laden und prüfen.
            IPermissionManager permissions = kernel.PermissionManager;
            permissions.RegisterRightCategory(new RightsCategory(KategorieId, "Beispiel"));
            Right right = new Right(RechtId, "Beispielrecht", "Darf das Beispiel ausführen", KategorieId);
            permissions.RegisterRight(right, new PermissionSet(right, false, false), Guid.Empty);
            // The new PermissionSet is written for the branch FilialId as a global permission; the
            // set passed at registration stays the default.
            permissions.SetPermissionValues(RechtId, FilialId, PermissionObjectType.GlobalPermission, new PermissionSet(right, true, false));
            permissions.LoadDataValues();
            PermissionSet check = permissions.CheckPermission(RechtId);
            Console.WriteLine("Recht '" + right.Title + "': erlaubt " + check.Allow + ", verweigert " + check.Deny);

            kernel.StopModules();
        }

        /// <summary>
        /// Legt die Datenbank HerkulesSys aus dem Schema-Skript an, mit Server und Anmeldung aus der Konfiguration des DataAccessLayers.
        /// </summary>
        private static void CreateDatabase(string configFile, string scriptFile)
        {
            XmlDocument config = new XmlDocument();
            // SelectSingleNode returns null for a missing element, so any absent ServerName,
            // UserName, Password or DataBaseName node throws NullReferenceException on InnerText.
            config.Load(configFile);
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = config.SelectSingleNode("/Configuration/ServerName").InnerText;
            csb.UserID = config.SelectSingleNode("/Configuration/UserName").InnerText;
            csb.Password = config.SelectSingleNode("/Configuration/Password").InnerText;
            string database = config.SelectSingleNode("/Configuration/DataBaseName").InnerText;
            // The connection string names no database, so the connection opens on the server's
            // default database. ChangeDatabase then switches to the new one before the script
            // runs, and the using block closes the connection even when a command throws.
            using (SqlConnection connection = new SqlConnection(csb.ConnectionString))
            {
                connection.Open();
                // If the database already exists, SQL Server rejects the statement and
                // ExecuteNonQuery throws SqlException.
                new SqlCommand("CREATE DATABASE [" + database + "]", connection).ExecuteNonQuery();
                connection.ChangeDatabase(database);
                // The whole script is sent as one batch, so it must not contain GO separators,
                // which only client tools understand.
                new SqlCommand(File.ReadAllText(scriptFile), connection).ExecuteNonQuery();
            }
            Console.WriteLine("Datenbank " + database + " angelegt.");
        }
    }
}
