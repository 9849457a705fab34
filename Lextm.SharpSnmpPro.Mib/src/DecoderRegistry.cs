using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Registry for Decoder. All decoders must be registered before usage.
    /// </summary>
    public static class DecoderRegistry
    {
        private static readonly IDictionary<string, IDecoder> _backingStore;

        static DecoderRegistry()
        {
            _backingStore = new Dictionary<string, IDecoder>();
            foreach (var type in typeof(DecoderRegistry).GetTypeInfo().Assembly.DefinedTypes)
            {
                if (type.ImplementedInterfaces.Any(a => a.FullName == typeof(IDecoder).FullName))
                {
                    var d = (IDecoder)Activator.CreateInstance(type.AsType());
                    _backingStore.Add(d.Key, d);
                }
            }
        }

        /// <summary>
        /// Registers a decoder.
        /// </summary>
        /// <param name="decoder">The decoder.</param>
        public static void Register(IDecoder decoder)
        {
            string key = decoder.Key;
            if (_backingStore.ContainsKey(key))
            {
                _backingStore.Remove(key);
            }

            _backingStore.Add(key, decoder);
        }

        /// <summary>
        /// Gets a decoder by key value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public static IDecoder GetDecoder(string key)
        {
            if (!_backingStore.ContainsKey(key))
            {
                return null;
            }

            return _backingStore[key];
        }
    }
}
