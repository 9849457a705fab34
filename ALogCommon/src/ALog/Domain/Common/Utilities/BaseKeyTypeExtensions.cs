/*
 * Maps a BaseKeyType to its root RegistryKey. Only HKEY_LOCAL_MACHINE is mapped; any other value
 * throws ArgumentException.
 */
using System;
using Microsoft.Win32;

namespace ALog.Domain.Common.Utilities
{
    internal static class BaseKeyTypeExtensions
    {
        public static RegistryKey ToKeyObject(this BaseKeyType keyEnum)
        {
            if (keyEnum == BaseKeyType.HKEY_LOCAL_MACHINE)
                return Registry.LocalMachine;
            
            throw new ArgumentException("Unknown keyEnum");
        }
    }
}
