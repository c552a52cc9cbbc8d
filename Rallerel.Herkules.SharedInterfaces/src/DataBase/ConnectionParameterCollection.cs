namespace Rallerel.Herkules.SharedInterfaces.DataBase
{
    using System;
    using System.Collections;

    /// <summary>
    /// An ordered list of parameters, kept unique by name only when filled through Add. Every store
    /// raises OnParameterValueSet with the new parameter. There is no removal.
    /// </summary>
    public class ConnectionParameterCollection : ICollection
    {
        private ArrayList _connectionParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionParameterCollection"/> class.
        /// </summary>
        public ConnectionParameterCollection()
        {
            this._connectionParameters = new ArrayList();
        }

        /// <summary>
        /// Adds the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Add(ConnectionParameter parameter)
        {
            // A name already present is replaced in place, keeping its position, and the string
            // setter raises the event. So one Add raises the event exactly once either way. A null
            // parameter throws NullReferenceException here.
            if (this[parameter.ParameterName] != null)
            {
                // Wenn der Parameter schon existiert wird er nur überschrieben
                this[parameter.ParameterName] = parameter;
            }
            else
            {
                this._connectionParameters.Add(parameter);
                RaiseOnParameterValueSet(parameter);
            }
        }

        /// <summary>
        /// Adds the specified parameter name.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterValue">The parameter value.</param>
        public void Add(string parameterName, string parameterValue)
        {
            Add(new ConnectionParameter(parameterName, parameterValue));
        }

        /// <summary>
        /// Gets or sets the <see cref="Rallerel.Herkules.SharedInterfaces.DataBase.ConnectionParameter"/> at the specified index.
        /// </summary>
        public ConnectionParameter this[int index]
        {
            // The index must lie in 0..Count-1, or ArrayList throws ArgumentOutOfRangeException.
            // The setter raises the event only after the store succeeds. It does not check the
            // name, so it can leave two entries with the same name.
            get { return (ConnectionParameter)this._connectionParameters[index]; }
            set
            {
                this._connectionParameters[index] = value;
                RaiseOnParameterValueSet(value);
            }
        }

        /// <summary>
        /// Gets or sets the ConnectionParameter with the <see cref="Rallerel.Herkules.SharedInterfaces.DataBase.ConnectionParameter"/> specified <paramref name="parameterName"/>.
        /// </summary>
        public ConnectionParameter this[string parameterName]
        {
            get
            {
                // A linear search that returns the first entry whose name matches by ordinal,
                // case-sensitive comparison. It returns null when none matches, and Add relies on
                // that.
                for (int i = 0; i < this._connectionParameters.Count; i++)
                {
                    if (((ConnectionParameter)this._connectionParameters[i]).ParameterName == parameterName)
                        return (ConnectionParameter)this._connectionParameters[i];
                }
                return null;
            }
            set
            {
                // Only replaces an existing entry: an unknown name is ignored and raises no event.
                // The new object takes the slot even if its own name differs from parameterName.
                for (int i = 0; i < this._connectionParameters.Count; i++)
                {
                    if (((ConnectionParameter)this._connectionParameters[i]).ParameterName == parameterName)
                    {
                        this._connectionParameters[i] = value;
                        RaiseOnParameterValueSet(value);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Raised after every store, even when the stored value is unchanged. Handlers run
        /// synchronously on the caller's thread before Add or the setter returns.
        /// </summary>
        public event EventHandler<ParameterValueSetEventArgs> OnParameterValueSet;

        private void RaiseOnParameterValueSet(ConnectionParameter param)
        {
            if (OnParameterValueSet != null)
                OnParameterValueSet(this, new ParameterValueSetEventArgs(param));
        }

        #region ICollection Members

        /// <summary>
        /// Gets a value indicating whether access to the <see cref="T:System.Collections.ICollection"/> is synchronized (thread safe).
        /// </summary>
        /// <returns>true if access to the <see cref="T:System.Collections.ICollection"/> is synchronized (thread safe); otherwise, false.</returns>
        public Boolean IsSynchronized
        {
            // Taken from a plain ArrayList, so this is false. Code that shares the collection
            // across threads has to lock SyncRoot itself.
            get { return this._connectionParameters.IsSynchronized; }
        }

        /// <summary>
        /// Gets the number of elements contained in the <see cref="T:System.Collections.ICollection"/>.
        /// </summary>
        /// <returns>The number of elements contained in the <see cref="T:System.Collections.ICollection"/>.</returns>
        public int Count
        {
            get { return this._connectionParameters.Count; }
        }

        /// <summary>
        /// Copies the parameter collection to a compatible one-dimensional <see cref="T:System.Array"/>, starting at the specified index of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional <see cref="T:System.Array"/> that is the destination of the elements copied from <see cref="T:System.Collections.ICollection"/>. The <see cref="T:System.Array"/> must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// 	<paramref name="array"/> is null. </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// 	<paramref name="index"/> is less than zero. </exception>
        /// <exception cref="T:System.ArgumentException">
        /// 	<paramref name="array"/> is multidimensional.<br/>
        /// -or-<br/>
        /// <paramref name="index"/> is equal to or greater than the length of <paramref name="array"/>.<br/>
        /// -or-<br/>
        /// The number of elements in the source is greater than the available space from <paramref name="index"/> to the end of the destination <paramref name="array"/>. </exception>
        /// <exception cref="T:System.ArrayTypeMismatchException">
        /// 	The type of the source <see cref="T:System.Collections.ICollection"/> cannot be cast automatically to the type of the destination <paramref name="array"/>.
        /// </exception>
        public void CopyTo(Array array, int index)
        {
            this._connectionParameters.CopyTo(array, index);
        }

        /// <summary>
        /// Gets an object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"/>.
        /// </summary>
        /// <returns>An object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"/>.</returns>
        public Object SyncRoot
        {
            get { return this._connectionParameters.SyncRoot; }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that can iterate through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates the live list. An Add or indexer assignment during enumeration makes the
            // next MoveNext throw InvalidOperationException.
            return this._connectionParameters.GetEnumerator();
        }

        #endregion
    }
}
