using System;

namespace Rallerel.Herkules.SharedInterfaces.Attributes
{
    /// <summary>
    /// Marks an assembly as a data access layer. The kernel's DataBaseManager creates the named
    /// type, which must be a public subclass of BaseDal.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DataAccessLayerAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance naming the data access layer class.
        /// </summary>
        /// <param name="dataAccessLayerTypeName">Full name of the BaseDal subclass.</param>
        public DataAccessLayerAttribute(string dataAccessLayerTypeName)
        {
            DataAccessLayerTypeName = dataAccessLayerTypeName;
        }

        /// <summary>
        /// Full name of the BaseDal subclass in the assembly.
        /// </summary>
        public string DataAccessLayerTypeName { get; private set; }
    }
}
