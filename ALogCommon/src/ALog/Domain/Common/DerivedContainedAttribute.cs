/*
 * Marker attribute with no members, allowed at most once per class.
 */
namespace ALog.Domain.Common
{
    using System;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class DerivedContainedAttribute : Attribute
    {
    }
}
