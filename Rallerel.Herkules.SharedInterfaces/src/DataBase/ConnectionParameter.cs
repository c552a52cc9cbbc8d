namespace Rallerel.Herkules.SharedInterfaces.DataBase
{
    /// <summary>
    /// A name/value pair. The collection compares names exactly and case-sensitively. Changing
    /// ParameterValue on an instance already stored raises no event; only storing through the
    /// collection does.
    /// </summary>
    public class ConnectionParameter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionParameter"/> class.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterValue">The parameter value.</param>
        public ConnectionParameter(string parameterName, string parameterValue)
        {
            this.ParameterName = parameterName;
            this.ParameterValue = parameterValue;
        }

        private string _parameterName;
        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        /// <value>The name of the parameter.</value>
        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

        private string _parameterValue;
        /// <summary>
        /// Gets or sets the parameter value.
        /// </summary>
        /// <value>The parameter value.</value>
        public string ParameterValue
        {
            get { return _parameterValue; }
            set { _parameterValue = value; }
        }
    }
}
