/*
 * Finds a type by exact full name across every assembly loaded in the current AppDomain, returning
 * the first match or null.
 */
using System;
using System.Linq;

namespace ALog.Domain.Common.Utilities
{
    public static class ReflectionUtil
    {
        public static Type GetTypeByFullName(string fullName)
        {
            return AppDomain.CurrentDomain.GetAssemblies() //
                .SelectMany(item => item.DefinedTypes) //
                .FirstOrDefault(item => item.FullName == fullName);
        }
    }
}
