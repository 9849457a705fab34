/*
 * Assembly-level attribute carrying one suffix string, set by its constructor and read through
 * Suffix.
 */
using System;

namespace ALog.Domain.Common
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AssemblyVersionSuffixAttribute : Attribute
    {
        public string Suffix { get; }

        public AssemblyVersionSuffixAttribute(string suffix)
        {
            Suffix = suffix;
        }
    }
}
