/*
 * Computes the program's standard folders and creates any that are missing. Shared settings go
 * under the common application data folder, per-user settings under local application data,
 * documents under the user's personal folder, and supplier providers beside the entry executable.
 * Every returned path ends with a directory separator.
 */
using System;
using System.IO;
using System.Reflection;

namespace Rallerel.Bestellclient.App.Shared.Storage
{
    public static class DefaultDirectories
    {
        public static void CreateDefaultDirectories()
        {
            // Folders are created in this order, so an exception from one CreateDirectory, such as
            // missing rights on the shared folder, stops the later ones.
            if (!Directory.Exists(ApplicationSettingsDir))
            {
                Directory.CreateDirectory(ApplicationSettingsDir);
            }

            if (!Directory.Exists(UserDocumentsFolder))
            {
                Directory.CreateDirectory(UserDocumentsFolder);
            }

            if (!Directory.Exists(UserSettingsDir))
            {
                Directory.CreateDirectory(UserSettingsDir);
            }

            if (!Directory.Exists(LieferantenProviderFolder))
            {
                Directory.CreateDirectory(LieferantenProviderFolder);
            }
        }

        public static string ApplicationPath
        {
            get
            {
                // Taken from the entry assembly's location, so this is the folder of the started
                // executable, and GetDirectoryName returns it without a trailing separator.
                return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
        }

        /// <summary>
        /// Beinhaltet Benutzerspezifische Settings wie z.B. Layout-Änderungen
        /// </summary>
        public static string UserSettingsDir
        {
            get
            {
                // Each call rebuilds the path, giving LocalApplicationData\Bestellclient\ on
                // Windows.
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                    + Path.DirectorySeparatorChar + "Bestellclient" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Pfad zum Hauptsettings-Ordner. Hier können Settings hinterlegt werden, die für alle Benutzer gelten sollen.
        /// </summary>
        public static string ApplicationSettingsDir
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                    + Path.DirectorySeparatorChar + "Bestellclient" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Pfad zum Dokumente-Ordner des Benutzers. Speichert Dokumente, die von der Anwendung erstellt werden.
        /// </summary>
        public static string UserDocumentsFolder
        {
            get
            {
                // SpecialFolder.Personal is the user's documents folder.
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                    + Path.DirectorySeparatorChar + "Bestellclient" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Liegt im Installationsverzeichnis. Enthält die Lieferanten-Provider.
        /// </summary>
        public static string LieferantenProviderFolder
        {
            get
            {
                // A separator is added between ApplicationPath and the folder name because
                // ApplicationPath has none at its end.
                return ApplicationPath + Path.DirectorySeparatorChar + "Lieferanten" + Path.DirectorySeparatorChar;
            }
        }
    }
}
