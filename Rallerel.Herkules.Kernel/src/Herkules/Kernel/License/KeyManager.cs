/*
 * Stores the encoder and decoder types and creates a new instance through Activator on each Get
 * call, so each caller gets its own object. Both getters return null until the matching Set method
 * has been called, and the setters accept any Type without checking it.
 */
using System;

using Rallerel.Herkules.SharedInterfaces.License;

namespace Rallerel.Herkules.Kernel.License
{
    public class KeyManager : IKeyManager
    {
        private Type _keyDecoderClass = null;
        private Type _keyEncoderClass = null;

        #region IKeyManager Members

        public IKeyDecoder GetDecoder()
        {
            if (_keyDecoderClass ==null)
            {
                return null;
            }
            // The type needs a public parameterless constructor and must implement IKeyDecoder;
            // otherwise the cast throws InvalidCastException.
            return (IKeyDecoder)Activator.CreateInstance(_keyDecoderClass);
        }

        public void SetDecoderClass(Type decoderClass)
        {
            _keyDecoderClass = decoderClass;
        }

        public IKeyEncoder GetEncoder()
        {
            if (_keyEncoderClass == null)
            {
                return null;
            }
            return (IKeyEncoder)Activator.CreateInstance(_keyEncoderClass);
        }

        public void SetEncoderClass(Type encoderClass)
        {
            _keyEncoderClass = encoderClass;
        }

        #endregion
    }
}
