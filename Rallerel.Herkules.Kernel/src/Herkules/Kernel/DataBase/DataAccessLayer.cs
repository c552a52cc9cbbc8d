/*
 * Records how to rebuild one loaded data access layer: its identifier (Bezeichnung), the concrete
 * Type to instantiate and the path of its XML config file. DataBaseManager fills a list of these
 * while loading and reads them back to create fresh instances.
 */
using System;

namespace Rallerel.Herkules.Kernel.DataBase
{
    public class DataAccessLayer
    {

        private string _Bezeichnung;

        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }
        private Type _Class;

        public Type Class
        {
            get { return _Class; }
            set { _Class = value; }
        }
        private string _ConfigFileName;

        public string ConfigFileName
        {
            get { return _ConfigFileName; }
            set { _ConfigFileName = value; }
        }
        /// <summary>
        /// Leaves ConfigFileName null. The loader uses the three-argument form instead and passes
        /// "" when no config file exists.
        /// </summary>
        public DataAccessLayer(string bezeichnung, Type codeClass)
        {
            Bezeichnung = bezeichnung;
            Class = codeClass;

        }
        public DataAccessLayer(string bezeichnung, Type codeClass, string configFileName)
        {
            Bezeichnung = bezeichnung;
            Class = codeClass;
            ConfigFileName = configFileName;
        }

    }
}
