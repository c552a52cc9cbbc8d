using Rallerel.Herkules.SharedInterfaces.Kernel;

namespace Rallerel.Herkules.SharedInterfaces.DataBase
{
    /// <summary>
    /// Abstract Functionality of a Physically Datenbase Layer
    /// </summary>
    public class BaseDal : IBaseDal
    {

        public const string DBEncryptionPw = "<DB_ENCRYPTION_PASSWORD>";
        /// <summary>
        /// This field is static, so RegisterKernel on any instance replaces the kernel seen by
        /// every BaseDal, and the last registration wins.
        /// </summary>
        static private IKernelMain _Kernel;
        private string sIdentifier;

        public BaseDal()
        {
            // Both collections exist from construction, so ConnectionParameters never returns
            // null.
            this._connectionParameters = new ConnectionParameterCollection();
            this._defaultConnectionParameters = new ConnectionParameterCollection();
        }

        public static IKernelMain Kernel
        {
            get { return _Kernel; }
            set { _Kernel = value; }
        }

        public void RegisterKernel(IKernelMain kernel)
        {
            Kernel = kernel;
        }

        #region Public Properties

        /// <summary>
        /// Access and Modify the Identifier that identifies the current DAL in the System
        /// </summary>
        public string Identifier
        {
            get { return sIdentifier; }
            protected set { sIdentifier = value; }
        }

        private ConnectionParameterCollection _defaultConnectionParameters;
        private ConnectionParameterCollection DefaultConnectionParameters
        {
            get { return _defaultConnectionParameters; }
            set { _defaultConnectionParameters = value; }
        }

        private ConnectionParameterCollection _connectionParameters;
        /// <summary>
        /// Returns a structure describing the connection parameters for the Datenbase
        /// </summary>
        public ConnectionParameterCollection ConnectionParameters
        {
            get { return _connectionParameters; }
        }

        #endregion
    }
}
