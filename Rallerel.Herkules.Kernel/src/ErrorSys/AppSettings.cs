using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace Rallerel.ErrorSys
{
    /// <summary>
    /// Liefert die Angaben der Anwendung (Titel, Version, Produkt) und die Einstellungen
    /// aus dem Abschnitt appSettings der Anwendungskonfigurationsdatei.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Titel der Anwendung (AssemblyTitle der Hauptassembly, sonst ihr Name).
        /// </summary>
        public static string AppTitle
        {
            get
            {
                Assembly objAssembly = TorreviaExceptionManager.ParentAssembly();
                AssemblyTitleAttribute objTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(objAssembly, typeof(AssemblyTitleAttribute));
                return (objTitle != null && objTitle.Title != "") ? objTitle.Title : objAssembly.GetName().Name;
            }
        }

        /// <summary>
        /// Version der Hauptassembly.
        /// </summary>
        public static string AppVersion
        {
            get { return TorreviaExceptionManager.ParentAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Produktname der Anwendung (AssemblyProduct der Hauptassembly, sonst der Titel).
        /// </summary>
        public static string AppProduct
        {
            get
            {
                AssemblyProductAttribute objProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(TorreviaExceptionManager.ParentAssembly(), typeof(AssemblyProductAttribute));
                return (objProduct != null && objProduct.Product != "") ? objProduct.Product : AppTitle;
            }
        }

        /// <summary>
        /// Erstellungsdatum einer Assembly (Änderungsdatum ihrer Datei).
        /// </summary>
        public static DateTime AssemblyBuildDate(Assembly objAssembly)
        {
            try
            {
                return File.GetLastWriteTime(objAssembly.Location);
            }
            catch
            {
                return DateTime.MaxValue;
            }
        }

        /// <summary>
        /// Wert eines Schlüssels aus appSettings, ein leerer String wenn er fehlt.
        /// </summary>
        public static string GetString(string strKey)
        {
            return GetConfigString(strKey, string.Empty);
        }

        /// <summary>
        /// Wert eines Schlüssels aus appSettings, strDefault wenn er fehlt.
        /// </summary>
        public static string GetConfigString(string strKey, string strDefault)
        {
            string strValue = ConfigurationManager.AppSettings[strKey];
            return strValue == null ? strDefault : strValue;
        }

        /// <summary>
        /// Wahrheitswert eines Schlüssels aus appSettings, bDefault wenn er fehlt oder kein Wahrheitswert ist.
        /// </summary>
        public static bool GetConfigBoolean(string strKey, bool bDefault)
        {
            bool bValue;
            return bool.TryParse(GetConfigString(strKey, string.Empty), out bValue) ? bValue : bDefault;
        }
    }
}
