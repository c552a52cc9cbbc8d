namespace Rallerel.Herkules.SharedInterfaces.DataBase
{
    using System;

    /// <summary>
    /// Carries the stored parameter object itself, not a copy. Changes a handler makes to it show
    /// up in the entry held by the collection.
    /// </summary>
    public class ParameterValueSetEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValueSetEventArgs"/> class.
        /// </summary>
        /// <param name="param">The param.</param>
        public ParameterValueSetEventArgs(ConnectionParameter param)
        {
            this._param = param;
        }

        private ConnectionParameter _param;
        /// <summary>
        /// Gets or sets the parameter.
        /// </summary>
        /// <value>The parameter.</value>
        public ConnectionParameter Parameter
        {
            get { return this._param; }
            set { this._param = value; }
        }
    }
}
