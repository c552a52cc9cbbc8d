/*
 * Finds data access layer plugins in DLLs, creates them and hands them out by identifier.
 * LoadDataAccessLayers scans the folders and calls LoadDataAccessLayer for each file. That method
 * reflects over assembly-level DataAccessLayerAttribute entries, creates each named BaseDal
 * subclass, registers the kernel, stores the instance in the shared Hashtable and records its type
 * and config path in DataAccessLayerListe. An optional "<dll>.config" XML file supplies connection
 * parameters through InitParameters. Callers then get either the single stored instance, or a new
 * instance built from the recorded type and config through GetDataBaseAccessLayerThreadSafe.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

using Rallerel.Herkules.SharedInterfaces.DataBase;
using Rallerel.Herkules.SharedInterfaces;
using Rallerel.Herkules.SharedInterfaces.Logging;
using Rallerel.Herkules.SharedInterfaces.Attributes;
using Rallerel.Herkules.SharedInterfaces.Encryption;
using Rallerel.Herkules.SharedInterfaces.Kernel;


namespace Rallerel.Herkules.Kernel.DataBase
{
    public class DataBaseManager : IDataBaseManager
    {
        private string sBasePath;
        private string sDalSuffix;
        List<DataAccessLayer> _DataAccessLayerListe = new List<DataAccessLayer>();

        public DataBaseManager()
        {
            // htDataBaseList is static, so all DataBaseManager objects share one table. Each
            // constructor call replaces it with a new empty table, which drops layers registered
            // through earlier instances.
            htDataBaseList = new Hashtable();
            // The default plugin folder is the "Dal" subdirectory beside the executing assembly,
            // and DALSuffix "dll" makes the scan pattern "*.dll".
            BasePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Dal");
            DALSuffix = "dll";
        }


        public string BasePath
        {
            get { return sBasePath; }
            set { sBasePath = value; }
        }
        public string DALSuffix
        {
            get { return sDalSuffix; }
            set { sDalSuffix = value; }
        }
        /// <summary>
        /// Keyed by layer identifier, with the BaseDal instance as value. A second layer with the
        /// same identifier makes Hashtable.Add throw.
        /// </summary>
        static Hashtable htDataBaseList;

        public Hashtable DataBaseList
        {
            get { return htDataBaseList; }
        }

        public void LoadDataAccessLayers()
        {
            string strCurrentPath = Assembly.GetExecutingAssembly().Location;
            strCurrentPath = Path.GetDirectoryName(strCurrentPath);

            // The fixed-name DLL beside the assembly is loaded only when BasePath points
            // elsewhere. When BasePath is the assembly folder, the scan below already picks that
            // file up, so it is not loaded twice.
            if (strCurrentPath != BasePath)
            {
                if (File.Exists(strCurrentPath + "\\Dal.HerkulesSysV1.1.dll"))
                    LoadDataAccessLayer(strCurrentPath + "\\Dal.HerkulesSysV1.1.dll");
            }

            if (Directory.Exists(BasePath))
            {
                // Directory.GetFiles gives no guaranteed order. When two DLLs declare the same
                // identifier, the one read later fails on the duplicate key and is reported.
                string[] DLLList = Directory.GetFiles(BasePath, "*." + DALSuffix);
                for (int i = 0; i < DLLList.Length; i++)
                {
                    string filename = DLLList[i];
                    LoadDataAccessLayer(filename);
                }
            }

        }

        public List<DataAccessLayer> DataAccessLayerListe
        {
            get { return _DataAccessLayerListe; }
            set { _DataAccessLayerListe = value; }
        }

        /// <summary>
        /// At file level only BadImageFormatException is handled: non-.NET DLLs are logged and
        /// skipped. Other load or reflection errors propagate and end the caller's loop. Failures
        /// from instantiation onward are caught per attribute, shown in a message box and logged,
        /// so the remaining attributes are still processed.
        /// </summary>
        public void LoadDataAccessLayer(string fileName)
        {
            Kernel.Instance.Logging.LogMessage(LogLevel.Debug, string.Format("Versuche Datei {0} als DataAccessLayer zu laden", fileName));
            try
            {
                Assembly assembly = Assembly.LoadFrom(fileName);
                object[] attribs = assembly.GetCustomAttributes(typeof(DataAccessLayerAttribute), true);

                if (attribs.Length > 0)
                {
                    Kernel.Instance.Logging.LogMessage(LogLevel.Debug, "DataAccessLayerAttribute gefunden", attribs);

                    foreach (DataAccessLayerAttribute attrib in attribs)
                    {

                        Kernel.Instance.Logging.LogMessage(LogLevel.Debug, "Versuche Attribut zu laden", attrib);

                        // Assembly.GetType returns null for a name it cannot find. Such attributes
                        // are skipped silently, as are types that are not public classes derived
                        // from BaseDal.
                        Type codeClass = assembly.GetType(attrib.DataAccessLayerTypeName);
                        if (
                            codeClass != null
                            && codeClass.IsPublic == true
                            && codeClass.IsClass == true
                            && codeClass.IsSubclassOf(typeof(BaseDal))
                            )
                        {

                            try
                            {


                                // Needs a public parameterless constructor; if there is none, the
                                // catch below reports the type.
                                BaseDal dal = (BaseDal)Activator.CreateInstance(codeClass);
                                dal.RegisterKernel(Kernel.Instance);

                                // The layer is registered before its config is read. If
                                // InitParameters then throws, the instance stays in DataBaseList
                                // but gets no DataAccessLayerListe entry, so
                                // GetDataBaseAccessLayerThreadSafe cannot create it.
                                InsertDataBaseAccessLayer(dal, dal.Identifier);
                                Kernel.Instance.Logging.LogMessage(LogLevel.Debug, "DataAccassLayer geladen: " + dal.Identifier);


                                if (File.Exists(fileName + ".config"))
                                {
                                    Kernel.Instance.Logging.LogMessage(LogLevel.Debug, "Lade Konfiguration", fileName + ".config");

                                    InitParameters(dal, fileName + ".config");

                                    DataAccessLayer daa = new DataAccessLayer(dal.Identifier, codeClass, fileName + ".config");
                                    DataAccessLayerListe.Add(daa);
                                }
                                else
                                {
                                    // "" marks a layer without config. File.Exists("") is false,
                                    // so the per-call factory skips configuration for this entry.
                                    DataAccessLayer daa = new DataAccessLayer(dal.Identifier, codeClass, "");
                                    DataAccessLayerListe.Add(daa);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Database Layer (" + codeClass.FullName + ") konnte nicht geladen werden\nGrund:\n" + ex.Message);
                                Kernel.Instance.Logging.LogMessage(LogLevel.Debug, "Fehler beim Laden des DataAccessLayers", ex.Message);
                            }
                        }
                    }
                }

            }
            catch (BadImageFormatException)
            {
                Kernel.Instance.Logging.LogMessage(LogLevel.Warning, "Datei ist keine gültige DotnetFramework DLL", fileName);
            }
        }


        /// <summary>
        /// Each child of the first "Configuration" element is added to dal.ConnectionParameters by
        /// name and inner text, and this includes the IsEncrypted node itself. Password decryption
        /// depends on node order. A Password node after IsEncrypted=true is decrypted before it is
        /// added. A Password node before it has already been added raw, and the loop over
        /// ConnectionParameters then decrypts it in place. bool.Parse throws on any text other than
        /// true or false, which stops the remaining nodes from loading.
        /// </summary>
        private void InitParameters(BaseDal dal, string ConfigFile)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(ConfigFile);

            // A file without a Configuration element leaves the parameters unchanged.
            if (xml.GetElementsByTagName("Configuration").Count > 0)
            {
                XmlNode config = xml.GetElementsByTagName("Configuration")[0];
                bool IsEncrypted = false;
                foreach (XmlNode node in config.ChildNodes)
                {
                    if (node.Name == "IsEncrypted")
                    {
                        IsEncrypted = bool.Parse(node.InnerText);
                        if (IsEncrypted)
                        {
                            foreach (ConnectionParameter param in dal.ConnectionParameters)
                            {
                                if (param.ParameterName == "Password")
                                {
                                    param.ParameterValue = Encryption.Decrypt(param.ParameterValue, "ENCRYPTION_KEY_PLACEHOLDER");
                                    break;
                                }
                            }
                        }
                    }
                    else
                        if (node.Name == "Password")
                        {
                            if (IsEncrypted)
                            {
                                node.InnerText = Encryption.Decrypt(node.InnerText, "ENCRYPTION_KEY_PLACEHOLDER");
                            }
                        }

                    dal.ConnectionParameters.Add(node.Name, node.InnerText);
                }
            }

        }

        public BaseDal this[string dataBaseIdentifyer]
        {
            get
            {
                return GetDataBaseAccessLayer(dataBaseIdentifyer);
            }
        }

        public BaseDal GetDataBaseAccessLayer(string dataBaseIdentifyer)
        {
            // Returns the one shared instance stored at load time. An unknown identifier gives
            // null, because the Hashtable indexer returns null for missing keys.
            BaseDal davtemp = (BaseDal)DataBaseList[dataBaseIdentifyer];
            return davtemp;
        }

        /// <summary>
        /// Builds a new BaseDal on each call from the first DataAccessLayerListe entry whose
        /// Bezeichnung matches, registers the kernel and reloads the config file, so callers do not
        /// share instance state. Returns null when no entry matches. Errors from construction or
        /// InitParameters are not caught here.
        /// </summary>
        public BaseDal GetDataBaseAccessLayerThreadSafe(string dataBaseIdentifyer)
        {
            foreach (DataAccessLayer dal in DataAccessLayerListe)
            {
                if (dal.Bezeichnung == dataBaseIdentifyer)
                {
                    BaseDal dataAccessLayer = (BaseDal)Activator.CreateInstance(dal.Class);
                    dataAccessLayer.RegisterKernel(Kernel.Instance);

                    if (File.Exists(dal.ConfigFileName))
                    {
                        InitParameters(dataAccessLayer, dal.ConfigFileName);
                    }

                    return dataAccessLayer;
                }
            }
            return null;
        }

        public void InsertDataBaseAccessLayer(BaseDal dataAccessLayer, string dataBaseIdentifier)
        {

            // Throws ArgumentException when the identifier is already present and
            // ArgumentNullException when it is null.
            DataBaseList.Add(dataBaseIdentifier, dataAccessLayer);
        }

    }
}
