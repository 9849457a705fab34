/*
 * Compares a MIB number literal against a runtime SNMP value, and resolves a value reference to
 * the entity it names. The five comparison methods share one shape. The left side must be a
 * NumberLiteralValue. The right side is read as the byte length of an OctetString, the int of an
 * Integer32 or the unsigned value of a Gauge32. Any other pairing throws InvalidOperationException
 * carrying the left side's full type name. GetEntity searches a construct list by name and, when
 * nothing matches, records a MissingVariable error against the sender before throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib;

namespace Lextm.SharpSnmpPro.Mib
{
    internal static class AssertExtensions
    {
        /// <summary>
        /// Reads as a &lt; b. Example: literal 4 against a 5-byte OctetString compares 4 &lt; 5 and
        /// returns true; against Integer32 4 it returns false.
        /// </summary>
        public static bool LessThan(this ISmiValue a, ISnmpData b)
        {
            if (a is NumberLiteralValue value)
            {
                if (b.TypeCode == SnmpType.OctetString)
                {
                    return value.Value < ((OctetString)b).GetRaw().Length;
                }

                if (b.TypeCode == SnmpType.Integer32)
                {
                    return value.Value < ((Integer32)b).ToInt32();
                }

                if (b.TypeCode == SnmpType.Gauge32)
                {
                    return value.Value < ((Gauge32)b).ToUInt32();
                }
            }
            
            throw new InvalidOperationException(Strings.UnknownTypeInAssertExpression + a.GetType().FullName);
        }

        /// <summary>
        /// Every ISmiValue has the instance method object.Equals(object), and C# prefers instance
        /// methods over extensions, so a.Equals(b) binds to that. This method is reached as
        /// AssertExtensions.Equals(a, b). For an OctetString it tests only the byte count, so
        /// literal 3 equals any 3-byte string whatever its content.
        /// </summary>
        public static bool Equals(this ISmiValue a, ISnmpData b)
        {
            if (a is NumberLiteralValue value)
            {
                if (b.TypeCode == SnmpType.OctetString)
                {
                    return value.Value == ((OctetString)b).GetRaw().Length;
                }

                if (b.TypeCode == SnmpType.Integer32)
                {
                    return value.Value == ((Integer32)b).ToInt32();
                }

                if (b.TypeCode == SnmpType.Gauge32)
                {
                    return value.Value == ((Gauge32)b).ToUInt32();
                }
            }
            
            throw new InvalidOperationException(Strings.UnknownTypeInAssertExpression + a.GetType().FullName);
        }

        /// <summary>
        /// Reads as a &lt;= b; literal 5 against Gauge32 5 returns true.
        /// </summary>
        public static bool LessEquals(this ISmiValue a, ISnmpData b)
        {
            if (a is NumberLiteralValue value)
            {
                if (b.TypeCode == SnmpType.OctetString)
                {
                    return value.Value <= ((OctetString)b).GetRaw().Length;
                }

                if (b.TypeCode == SnmpType.Integer32)
                {
                    return value.Value <= ((Integer32)b).ToInt32();
                }

                if (b.TypeCode == SnmpType.Gauge32)
                {
                    return value.Value <= ((Gauge32)b).ToUInt32();
                }
            }
            
            throw new InvalidOperationException(Strings.UnknownTypeInAssertExpression + a.GetType().FullName);
        }

        /// <summary>
        /// Reads as a &gt; b, written with the operands swapped: literal 4 against a 5-byte
        /// OctetString tests 5 &lt; 4 and returns false.
        /// </summary>
        public static bool GreaterThan(this ISmiValue a, ISnmpData b)
        {
            if (a is NumberLiteralValue value)
            {
                if (b.TypeCode == SnmpType.OctetString)
                {
                    return ((OctetString)b).GetRaw().Length < value.Value;
                }

                if (b.TypeCode == SnmpType.Integer32)
                {
                    return ((Integer32)b).ToInt32() < value.Value;
                }

                if (b.TypeCode == SnmpType.Gauge32)
                {
                    return ((Gauge32)b).ToUInt32() < value.Value;
                }
            }
            
            throw new InvalidOperationException(Strings.UnknownTypeInAssertExpression + a.GetType().FullName);
        }

        /// <summary>
        /// Reads as a &gt;= b by testing b &lt;= a; literal 0 against Integer32 -1 tests -1 &lt;= 0
        /// and returns true.
        /// </summary>
        public static bool GreaterEquals(this ISmiValue a, ISnmpData b)
        {
            if (a is NumberLiteralValue value)
            {
                if (b.TypeCode == SnmpType.OctetString)
                {
                    return ((OctetString)b).GetRaw().Length <= value.Value;
                }

                if (b.TypeCode == SnmpType.Integer32)
                {
                    return ((Integer32)b).ToInt32() <= value.Value;
                }

                if (b.TypeCode == SnmpType.Gauge32)
                {
                    return ((Gauge32)b).ToUInt32() <= value.Value;
                }
            }
            
            throw new InvalidOperationException(Strings.UnknownTypeInAssertExpression + a.GetType().FullName);
        }

        /// <summary>
        /// Only DefinedValue and FullQualifiedValue are resolved; any other value, and a null
        /// input, returns null instead of an entity. When several constructs share the name, the
        /// first in list order is used.
        /// </summary>
        public static IEntity GetEntity(this ISmiValue input, IEnumerable<IConstruct> list, IConstruct sender, Validation.ErrorRegistry registry)
        {
            if (input is DefinedValue definedValue)
            {
                var outlist = list.Where(item => string.Equals(item.Name, definedValue.Value)).ToList();
                if (outlist.Count == 0)
                {
                    registry.AddError(Validation.ErrorCategory.MissingVariable, Strings.VersionSpecificationIn1NotFoundIn1 + definedValue.Value + Strings.DefinitionIn2NotFoundIn2 + sender.Name + Strings.NotFound, sender);
                    // The error is recorded before throwing, so the registry holds the cause even
                    // though the caller's work stops here.
                    throw new InvalidEntityException();
                }
        
                return Validation.Validator.GetEntity(outlist[0], true);
            }

            if (input is FullQualifiedValue fullQualifiedValue)
            {
                // Only the last segment of the qualified value is matched, so a module prefix does
                // not narrow the search. An empty Values gives null, which matches only constructs
                // whose name is null.
                var outlist = list.Where(item => string.Equals(item.Name, fullQualifiedValue.Values.LastOrDefault())).ToList();
                if (outlist.Count == 0)
                {
                    registry.AddError(Validation.ErrorCategory.MissingVariable, Strings.VersionSpecificationIn1NotFoundIn1 + fullQualifiedValue.Values.LastOrDefault() + Strings.DefinitionIn2NotFoundIn2 + sender.Name + Strings.NotFound, sender);
                    throw new InvalidEntityException();
                }
        
                return Validation.Validator.GetEntity(outlist[0], true);
            }

            return null;
        }
    }
}
