using System;

namespace Rallerel.Herkules.SharedInterfaces.Attributes
{
    /// <summary>
    /// Marks an assembly in the Dal folder and names its data access layer class (a BaseDal).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DataAccessLayerAttribute : Attribute
    {
        private string _typeName;
        public DataAccessLayerAttribute(string dataAccessLayerTypeName)
        {
            _typeName = dataAccessLayerTypeName;
        }
        /// <summary>Full name of the data access layer class.</summary>
        public string DataAccessLayerTypeName { get { return _typeName; } }
    }

    /// <summary>
    /// Marks an assembly in the Gui folder and names its form factory class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class UserInterfaceLayerAttribute : Attribute
    {
        private string _typeName;
        public UserInterfaceLayerAttribute(string userInterfaceLayerTypeName)
        {
            _typeName = userInterfaceLayerTypeName;
        }
        /// <summary>Full name of the form factory class.</summary>
        public string UserInterfaceLayerTypeName { get { return _typeName; } }
    }

    /// <summary>
    /// Marks an assembly in the Bl folder and names its module class (a ModuleBase).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class BusinessLayerAttribute : Attribute
    {
        private string _typeName;
        public BusinessLayerAttribute(string businessLayerTypeName)
        {
            _typeName = businessLayerTypeName;
        }
        /// <summary>Full name of the module class.</summary>
        public string BusinessLayerTypeName { get { return _typeName; } }
    }
}
