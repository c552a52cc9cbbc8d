using System;
using System.Collections;
using Rallerel.Herkules.SharedInterfaces.Kernel;

namespace Rallerel.Herkules.SharedInterfaces.DataBase
{
    /// <summary>
    /// A data access layer as the kernel sees it.
    /// </summary>
    public interface IBaseDal
    {
        void RegisterKernel(IKernelMain kernel);
        /// <summary>Name under which the layer is registered.</summary>
        string Identifier { get; }
        ConnectionParameterCollection ConnectionParameters { get; }
    }

    /// <summary>
    /// Holds the loaded data access layers by identifier.
    /// </summary>
    public interface IDataBaseManager
    {
        /// <summary>The loaded layers, keyed by identifier.</summary>
        Hashtable DataBaseList { get; }
        BaseDal this[string dataBaseIdentifyer] { get; }
        BaseDal GetDataBaseAccessLayer(string dataBaseIdentifyer);
        /// <summary>A new instance of the layer for the calling thread.</summary>
        BaseDal GetDataBaseAccessLayerThreadSafe(string dataBaseIdentifyer);
        void InsertDataBaseAccessLayer(BaseDal dataAccessLayer, string dataBaseIdentifier);
    }

    /// <summary>
    /// Thrown when no database is available.
    /// </summary>
    public class NoDataBaseException : Exception
    {
        public NoDataBaseException()
            : base("Es ist keine Datenbank verfügbar")
        {
        }

        public NoDataBaseException(string message)
            : base(message)
        {
        }
    }
}
