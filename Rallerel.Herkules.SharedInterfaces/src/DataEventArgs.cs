/*
 * Generic event arguments that hold one value, fixed at construction and read-only, plus a
 * byte-array form for raw data.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces {
    public class DataEventArgs<T> : EventArgs {
        private T _data;
        public DataEventArgs(T data)
        {
            // The reference is stored as given and not copied, so a byte array stays shared with
            // the sender.
            _data = data;
        }
        public T Data { get { return _data; } }
    }
}

namespace Rallerel.Herkules.SharedInterfaces {
    /// <summary>
    /// Carries raw bytes received over a connection.
    /// </summary>
    public class DataEventArgs : DataEventArgs<byte[]> {
        public DataEventArgs(byte[] data) : base(data)
        {
        }
    }
}
