using System;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// メソッドが外へ投げる例外の型を示す
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public class TargetExceptionsAttribute : Attribute
    {
        public Type[] ExceptionTypes { get; }

        public TargetExceptionsAttribute(params Type[] exceptionTypes)
        {
            ExceptionTypes = exceptionTypes;
        }
    }
}
