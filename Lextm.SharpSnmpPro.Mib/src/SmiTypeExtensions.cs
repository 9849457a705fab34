/*
 * Walks and resolves chains of SMI type objects. Verify and the string-producing 핓 follow
 * IDerivedType.BaseType links down to a type that can test data; Verify checks constraints on the
 * way and 핓 formats the value. The resolving overloads of 핓 repeatedly unwrap assignments,
 * constraints, tags, textual conventions, BITS and SEQUENCE OF wrappers. They replace UnknownType
 * references by looking names up in the known constructs and store each result back on the
 * UnknownType, so later passes reuse it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    public static class SmiTypeExtensions
    {
        /// <summary>
        /// Walks from type down through BaseType links. At each level, any IConstraintHolder
        /// constraint must accept data, and the first ISatisfiableType met decides the result. A
        /// level that is neither satisfiable nor derived, or a chain that ends in null, throws
        /// InvalidOperationException.
        /// </summary>
        public static bool Verify(this ISmiType type, ISnmpData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(d.fv.햑());
            }

            ISmiType tmp = type;
            while (tmp != null)
            {
                // handle value constraint
                IConstraintHolder test = tmp as IConstraintHolder;
                // The constraint is tested before the terminal check, so a satisfiable type's own
                // constraint applies as well.
                if (test != null && test.Constraint != null && !test.Constraint.Verify(data))
                {
                    return false;
                }

                // terminate
                ISatisfiableType t = tmp as ISatisfiableType;
                if (t != null)
                {
                    return t.IsSatisfiedBy(data);
                }

                // continue
                IDerivedType c = tmp as IDerivedType;
                if (c != null)
                {
                    tmp = c.BaseType;
                    continue;
                }

                throw new InvalidOperationException(type.Name + d.fv.햄());
            }

            throw new InvalidOperationException(type.Name + d.fv.햄());
        }

        /// <summary>
        /// Turns data into display text by walking the same chain as Verify, without constraint
        /// checks. Going down, each IDerivedType asks DecoderRegistry for a decoder keyed by its
        /// module name and its own name until one is found. The outermost level with a registered
        /// decoder therefore wins, and every derived level passed before that needs a non-null
        /// Module.
        /// </summary>
        internal static string 핓(this ISmiType a, ISnmpData b)
        {
            if (b == null)
            {
                throw new ArgumentNullException(d.fv.햑());
            }

            ISmiType tmp = a;
            IDecoder decoder = null;
            while (tmp != null)
            {
                // terminate
                ISatisfiableType t = tmp as ISatisfiableType;
                if (t != null)
                {
                    var result = t.IsSatisfiedBy(b);
                    if (!result)
                    {
                        // Data that the terminal type rejects is not formatted, and the message
                        // names the data's runtime type.
                        throw new InvalidOperationException(d.fv.햍() + b.GetType().FullName);
                    }

                    if (decoder != null)
                    {
                        return decoder.Decode(b);
                    }

                    IntegerType selected = t as IntegerType;
                    if (selected == null)
                    {
                        return b.ToString();
                    }

                    // Assumes the data is an Integer32 and each named value is a
                    // NumberLiteralValue. The first name whose value equals the number is
                    // formatted together with it; otherwise the plain ToString text is returned.
                    if (selected.NamedNumberList != null)
                    {
                        var tmpInt32 = ((Integer32)b).ToInt32();
                        foreach (NamedNumber num in selected.NamedNumberList)
                        {
                            if (((NumberLiteralValue)num.Value).Value == tmpInt32)
                            {
                                return string.Format(d.fv.핲(), num.Name, tmpInt32);
                            }
                        }
                    }

                    return b.ToString();
                }

                // continue
                IDerivedType c = tmp as IDerivedType;
                if (c != null)
                {
                    if (decoder == null)
                    {
                        decoder = DecoderRegistry.GetDecoder(c.Module.Name + d.fv.픴() + c.Name);
                    }

                    tmp = c.BaseType;
                    continue;
                }

                throw new InvalidOperationException(a.Name + d.fv.햄());
            }

            throw new InvalidOperationException(a.Name + d.fv.햄());
        }

        /// <summary>
        /// A ConstraintedType comes back with its base resolved and an UnknownType comes back as
        /// its matching construct. When FindType finds nothing, a SequenceOfType is retried on its
        /// element type and any other type is returned as is. A two-argument call binds here rather
        /// than to the three-parameter overload, because C# prefers the candidate that needs no
        /// default argument, so the recursion below stays in this method.
        /// </summary>
        internal static ISmiType 핓(this ISmiType a, ICollection<IConstruct> b)
        {
            if (a == null)
            {
                throw new NotResolvedException(d.fv.픿());
            }

            var tmp = FindType(a, b, false);
            if (tmp != null)
            {
                return tmp;
            }

            SequenceOfType seq = a as SequenceOfType;
            if (seq != null)
            {
                return 핓(seq.BaseType, b);
            }

            return a;
        }

        /// <summary>
        /// Unwraps TypeAssignment layers until it reaches something else, so A ::= B with B ::=
        /// INTEGER gives the INTEGER type. A null BaseType ends the walk with null.
        /// </summary>
        internal static ISmiType 핓(this ISmiType a)
        {
            TypeAssignment assignment = a as TypeAssignment;
            if (assignment != null)
            {
                // calculate base type recursively
                return 핓(assignment.BaseType);
            }

            return a;
        }

        /// <summary>
        /// Each pass applies a fixed pipeline (BITS, unknown, assignment, constrained, tagged,
        /// textual convention, SEQUENCE OF) until a terminal type appears. After 101 passes the
        /// counter throws NotResolvedException with Type set to a, which stops reference cycles. A
        /// chain that reaches null also ends there, since no step changes null. This overload is
        /// only chosen when c is passed explicitly.
        /// </summary>
        internal static ISmiType 핓(this ISmiType a, ICollection<IConstruct> b, bool c = false)
        {
            int step = 0;
            var tmp = a;
            while (!IsTerminal(tmp))
            {
                // BITS resolves straight to its base, and if that base is terminal the remaining
                // steps are skipped.
                tmp = ResolveBits(tmp);
                if (IsTerminal(tmp))
                {
                    break;
                }

                tmp = ResolveUnknown(tmp, b);
                tmp = ResolveTypeAssignment(tmp, b);
                tmp = ResolveConstrainted(tmp, b);

                tmp = ResolveTaggedType(tmp);
                tmp = ResolveTextualConvention(tmp, b);
                tmp = ResolveSequenceOf(tmp, b);
                step++;
                if (step > 100)
                {
                    throw new NotResolvedException(d.fv.핺()) { Type = a };
                }
            }

            // c turns on SEQUENCE element checking, while CHOICE is checked every time; both
            // receive a null registry.
            if (c)
            {
                ValidateSequence(tmp, b);
            }

            ValidateChoice(tmp, b);
            if (tmp == null)
            {
                throw new InvalidOperationException();
            }

            return tmp;
        }

        static void ValidateSequence(this ISmiType a, ICollection<IConstruct> b)
        {
            (a as SequenceType)?.Validate(b, null);
        }
        
        static void ValidateChoice(this ISmiType a, ICollection<IConstruct> b)
        {
            (a as ChoiceType)?.Validate(b, null);
        }

        /// <summary>
        /// Replaces an assignment with its base type and gives an unnamed base the assignment's
        /// name, which renames the shared base object itself. The base is then resolved if it is an
        /// UnknownType.
        /// </summary>
        static ISmiType ResolveTypeAssignment(this ISmiType a, IEnumerable<IConstruct> b)
        {
            var tmp = a;
            TypeAssignment assignment = a as TypeAssignment;
            if (assignment == null)
            {
                return tmp;
            }

            tmp = assignment.BaseType;
            if (tmp != null && string.IsNullOrEmpty(tmp.Name))
            {
                tmp.Name = assignment.Name;
            }

            tmp = ResolveUnknown(tmp, b);
            return tmp;
        }

        /// <summary>
        /// Same unwrapping as for assignments, applied to a ConstraintedType. The constraint stays
        /// on the ConstraintedType object, but the returned value is its base.
        /// </summary>
        static ISmiType ResolveConstrainted(this ISmiType a, IEnumerable<IConstruct> b)
        {
            var tmp = a;
            ConstraintedType constraint = a as ConstraintedType;
            if (constraint != null)
            {
                tmp = constraint.BaseType;
                if (tmp != null && string.IsNullOrEmpty(tmp.Name))
                {
                    tmp.Name = constraint.Name;
                }

                tmp = ResolveUnknown(tmp, b);
            }

            return tmp;
        }

        static ISmiType ResolveBits(this ISmiType a)
        {
            BitsType bits = a as BitsType;
            if (bits == null)
            {
                return a;
            }

            return bits.BaseType;
        }

        /// <summary>
        /// Resolution ends at types that test data directly and at SEQUENCE and CHOICE, which are
        /// returned as structures.
        /// </summary>
        static bool IsTerminal(this ISmiType a)
        {
            return a is ISatisfiableType || a is SequenceType || a is ChoiceType;
        }

        static bool IsResolvedAssignment(this ISmiType a)
        {
            TypeAssignment assignment = a as TypeAssignment;
            return assignment != null && !(assignment.BaseType is UnknownType);
        }

        /// <summary>
        /// SEQUENCE OF resolves to its element type, so the resolver's result describes an element
        /// rather than the list.
        /// </summary>
        static ISmiType ResolveSequenceOf(this ISmiType a, IEnumerable<IConstruct> b)
        {
            SequenceOfType seq = a as SequenceOfType;
            if (seq == null)
            {
                return a;
            }

            if (seq.BaseType == null)
            {
                throw new NotResolvedException(d.fv.했() + a.Name + d.fv.행()) { Type = a };
            }

            return ResolveUnknown(seq.BaseType, b);
        }

        static ISmiType ResolveTextualConvention(this ISmiType a, IEnumerable<IConstruct> b)
        {
            TextualConventionMacro macro = a as TextualConventionMacro;
            if (macro != null)
            {
                return ResolveUnknown(macro.BaseType, b);
            }

            return a;
        }

        /// <summary>
        /// Maps a tagged type to a new built-in type object when its name, tag type and tag number
        /// match fixed strings. The checks run in order and the first match wins. The IntegerType
        /// mapping compares the name only. The Counter32Type and Gauge32Type mappings accept either
        /// of two names, and one more name also maps to the Gauge32Type object. On a match,
        /// BaseType is replaced by the new object, which carries the tag's position; otherwise
        /// BaseType is set to Subtype and Subtype is returned.
        /// </summary>
        static ISmiType ResolveTaggedType(this ISmiType a)
        {
            TaggedType tagged = a as TaggedType;
            if (tagged == null)
            {
                return a;
            }

            var tmp = new OctetStringType
                {
                    Line = tagged.Line,
                    CharPositionInLine = tagged.CharPositionInLine
                };

            // ReSharper disable StringLiteralTypo
            if (tagged.Name == d.fv.픸() && tagged.Tag.TagType == d.fv.픾() && tagged.Tag.TagNumber.Text == d.fv.햘())
            {
                tagged.BaseType = tmp;
                return tmp;
            }

            var tmp3 = new TimeTicksType 
            { 
                Name = d.fv.픮(),            
                Line = tagged.Line,
                CharPositionInLine = tagged.CharPositionInLine
            };
            if (tagged.Name == d.fv.픮()
                && tagged.Tag.TagType == d.fv.픾()
                && tagged.Tag.TagNumber.Text == d.fv.햐())
            {
                tagged.BaseType = tmp3;
                return tmp3;
            }

            var tmp4 = new IpAddressType 
            {
                Name = d.fv.핽(),
                Line = tagged.Line,
                CharPositionInLine = tagged.CharPositionInLine
            };

            if (tagged.Name == d.fv.핽() && tagged.Tag.TagType == d.fv.픾() && tagged.Tag.TagNumber.Text == d.fv.핳())
            {
                tagged.BaseType = tmp4;
                return tmp4;
            }

            var tmp5 = new IntegerType
                {
                    Name = d.fv.햏(),
                    Line = tagged.Line,
                    CharPositionInLine = tagged.CharPositionInLine
                };
            if (tagged.Name == d.fv.햏())
            {
                tagged.BaseType = tmp5;
                return tmp5;
            }

            var tmp6 = new Counter32Type
                {
                    Name = d.fv.햣(),
                    Line = tagged.Line,
                    CharPositionInLine = tagged.CharPositionInLine
                };
            if (tagged.Name == d.fv.햣() || tagged.Name == d.fv.햃())
            {
                if (tagged.Tag.TagType == d.fv.픾() && tagged.Tag.TagNumber.Text == d.fv.핍())
                {
                    tagged.BaseType = tmp6;
                    return tmp6;
                }
            }

            var tmp7 = new Counter64Type
                {
                    Name = d.fv.햒(),
                    Line = tagged.Line,
                    CharPositionInLine = tagged.CharPositionInLine
                };
            if (tagged.Name == d.fv.햒() && tagged.Tag.TagType == d.fv.픾() && tagged.Tag.TagNumber.Text == d.fv.햅())
            {
                tagged.BaseType = tmp7;
                return tmp7;
            }

            var tmp8 = new Gauge32Type
                {
                    Name = d.fv.햜(),
                    Line = tagged.Line,
                    CharPositionInLine = tagged.CharPositionInLine
                };
            if (tagged.Name == d.fv.햜() || tagged.Name == d.fv.픩())
            {
                if (tagged.Tag.TagType == d.fv.픾() && tagged.Tag.TagNumber.Text == d.fv.햝())
                {
                    tagged.BaseType = tmp8;
                    return tmp8;
                }
            }
            
            if (tagged.Name == d.fv.핅() && tagged.Tag.TagType == d.fv.픾() && tagged.Tag.TagNumber.Text == d.fv.햝())
            {
                tagged.BaseType = tmp8;
                return tmp8;
            }
            // ReSharper restore StringLiteralTypo

            tagged.BaseType = tagged.Subtype;
            return tagged.Subtype;
        }

        /// <summary>
        /// Looks an UnknownType up with the relaxed candidate rule and stores the result in its
        /// BaseType, so later resolutions through the same object reuse it. Any other type is
        /// returned unchanged.
        /// </summary>
        static ISmiType ResolveUnknown(this ISmiType a, IEnumerable<IConstruct> b)
        {
            UnknownType u = a as UnknownType;
            if (u == null)
            {
                return a;
            }

            var tmp = FindType((ISmiType)u, b, true);
            u.BaseType = tmp;
            return tmp;
        }
        
        /// <summary>
        /// For a ConstraintedType, resolves its base in place and returns the ConstraintedType
        /// itself, and any other type that is not an UnknownType gives null. For an UnknownType,
        /// the constructs with an equal name are gathered. NotResolvedException is raised when
        /// there is no match, when no ISmiType is acceptable, or when the chosen match is itself
        /// unknown.
        /// </summary>
        static ISmiType FindType(this ISmiType a, IEnumerable<IConstruct> b, bool c)
        {
            bool handleSequenceOrChoice = c; 

            ConstraintedType cstr = a as ConstraintedType;
            if (cstr != null)
            {
                var tmp2 = ResolveUnknown(cstr.BaseType, b);
                cstr.BaseType = tmp2;
                return cstr;
            }

            UnknownType u = a as UnknownType;
            if (u == null)
            {
                return null;
            }

            var tmp = new List<IConstruct>();
            foreach (var item in b)
            {
                if (item.Name == u.Name)
                {
                    tmp.Add(item);
                }
            }

            if (tmp.Count == 0)
            {
                throw new NotResolvedException(d.fv.핡() + u.Name + d.fv.행()) { Type = u };
            }

            // With c true every ISmiType qualifies, so the first one in b's order wins; with c
            // false only resolved assignments and terminal types do. Example: if b holds an
            // assignment still pointing at an UnknownType, followed by a SequenceType of the same
            // name, c false picks the SequenceType and c true picks the assignment.
            var candiate = tmp.OfType<ISmiType>().FirstOrDefault(f => IsCandidate(f, handleSequenceOrChoice));
            if (candiate == null)
            {
                throw new NotResolvedException(d.fv.핒() + u.Name + d.fv.행()) { Type = u };
            }

            if (candiate is UnknownType)
            {
                throw new NotResolvedException(d.fv.햦() + u.Name + d.fv.행()) { Type = u };
            }

            return candiate;
        }
        
        static bool IsCandidate(this ISmiType a, bool b)
        {
            return b || a.IsResolvedAssignment() || a.IsTerminal();
        }

        /// <summary>
        /// Follows IDerivedType.BaseType links and returns the deepest type reached, which is
        /// either the first non-derived type or a derived type whose BaseType is null. Null input
        /// gives null, and unlike Verify nothing throws.
        /// </summary>
        public static ISmiType GetLastType(this ISmiType type)
        {
            ISmiType tmp = type;
            while (tmp != null)
            {
                IDerivedType c = tmp as IDerivedType;
                if (c == null)
                {
                    break;
                }

                if (c.BaseType == null)
                {
                    return tmp;
                }

                tmp = c.BaseType;
            }

            return tmp;
        }
    }
}
