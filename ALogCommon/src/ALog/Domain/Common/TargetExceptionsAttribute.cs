using System;

namespace ALog.Domain.Common
{
    /// <summary>
    /// Names the exception types a method is written to deal with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class TargetExceptionsAttribute : Attribute
    {
        public TargetExceptionsAttribute(params Type[] exceptionTypes)
        {
            this.ExceptionTypes = exceptionTypes;
        }

        public Type[] ExceptionTypes { get; private set; }
    }
}
