/*
 * Supports label-tab-separated text in two ways. A dynamic wrapper turns one string field into
 * whatever type the caller asks for, falling back to a default or null when the text does not
 * parse. An extension writes any object's readable public properties as name:value pairs joined by
 * tabs.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Dynamic;

namespace LTSV
{
    class StringMember : DynamicObject
    {
        private readonly string value;
        public StringMember(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Runs when the wrapper is called like a function, as in field(0): the single argument is
        /// the fallback, and its runtime type picks the target type, so "12" with fallback 0 gives
        /// int 12 and "x" gives 0.
        /// </summary>
        public override bool TryInvoke(InvokeBinder binder, object[] args, out object result)
        {
            var p = args.First();
            try
            {
                result = value == null ? p : Convert.ChangeType(value, p.GetType());
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                result = p;
            }
            return true;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            try
            {
                // Nullable targets such as int? are unwrapped to int because Convert.ChangeType
                // cannot produce Nullable<T>; a null or unparsable string gives the target type's
                // default (null for a reference or Nullable<T> target).
                var type = binder.Type.IsGenericType && binder.Type.GetGenericTypeDefinition() == typeof(Nullable<>) ?
                              binder.Type.GetGenericArguments().First() :
                              binder.Type;
                result = value == null ? DefaultFor(binder.Type) : Convert.ChangeType(value, type);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                result = DefaultFor(binder.Type);
            }
            return true;
        }

        public override string ToString() => value ?? "";

        private static object DefaultFor(Type t) => t.IsValueType ? Activator.CreateInstance(t) : null;
    }

    public static class LtsvExtensions
    {
        public static string ToLTSVString(this object obj)
        {
            // A property whose value is null is written as "Name:" with nothing after the colon.
            return string.Join("\t",
                obj.GetType().GetProperties()
                    .Where(x => x.CanRead && x.GetIndexParameters().Length == 0)
                    .Select(pi => pi.Name + ":" + pi.GetValue(obj)?.ToString()));
        }
    }
}
