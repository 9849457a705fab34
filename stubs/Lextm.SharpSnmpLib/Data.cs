// Stand-in for the outside library Lextm.SharpSnmpLib (not served by any registry), written from the
// project's callers: the SNMP data types with their BER (ASN.1 basic encoding rules) form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Lextm.SharpSnmpLib
{
    /// <summary>BER tags of the SNMP data and PDU types.</summary>
    public enum SnmpType
    {
        /// <summary>
        /// This stub names only some tags; SharpSnmpLib's SnmpType also has others, such as
        /// GetRequestPdu (0xA0), GetNextRequestPdu (0xA1), SetRequestPdu (0xA3) and
        /// GetBulkRequestPdu (0xA5).
        /// </summary>
        Integer32 = 0x02,
        OctetString = 0x04,
        Null = 0x05,
        ObjectIdentifier = 0x06,
        Sequence = 0x30,
        IPAddress = 0x40,
        Counter32 = 0x41,
        Gauge32 = 0x42,
        TimeTicks = 0x43,
        Opaque = 0x44,
        Counter64 = 0x46,
        NoSuchObject = 0x80,
        NoSuchInstance = 0x81,
        EndOfMibView = 0x82,
        ResponsePdu = 0xA2,
        TrapV1Pdu = 0xA4,
        InformRequestPdu = 0xA6,
        TrapV2Pdu = 0xA7,
        ReportPdu = 0xA8,
    }

    public interface ISnmpData
    {
        SnmpType TypeCode { get; }

        /// <summary>The whole BER encoding: tag, length, content.</summary>
        byte[] ToBytes();
    }

    public class SnmpException : Exception
    {
        public SnmpException() { }
        public SnmpException(string message) : base(message) { }
        public SnmpException(string message, Exception inner) : base(message, inner) { }
    }

    public static class ByteTool
    {
        /// <summary>Bytes of a hex string ("80001F88" or "80 00 1f 88").</summary>
        public static byte[] Convert(string hex)
        {
            string s = new string((hex ?? "").Where(c => !char.IsWhiteSpace(c) && c != '-' && c != ':').ToArray());
            if (s.Length % 2 != 0)
            {
                throw new ArgumentException("odd number of hex digits: " + hex);
            }
            byte[] result = new byte[s.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = System.Convert.ToByte(s.Substring(i * 2, 2), 16);
            }
            return result;
        }
    }

    /// <summary>BER encoding and decoding shared by the types of this library.</summary>
    internal static class Ber
    {
        public static byte[] Encode(byte tag, byte[] content)
        {
            var result = new List<byte> { tag };
            int n = content.Length;
            if (n < 0x80)
            {
                result.Add((byte)n);
            }
            else
            {
                var len = new List<byte>();
                for (; n > 0; n >>= 8) len.Insert(0, (byte)n);
                result.Add((byte)(0x80 | len.Count));
                result.AddRange(len);
            }
            result.AddRange(content);
            return result.ToArray();
        }

        public static byte[] Encode(SnmpType tag, params ISnmpData[] items)
        {
            return Encode((byte)tag, items.SelectMany(i => i.ToBytes()).ToArray());
        }

        /// <summary>Reads one TLV; returns the tag and the content.</summary>
        public static byte ReadTlv(Stream s, out byte[] content)
        {
            int tag = s.ReadByte();
            int first = s.ReadByte();
            if (tag < 0 || first < 0) throw new SnmpException("truncated BER data");
            long length = first;
            if (first > 0x80)
            {
                int count = first & 0x7F;
                if (count > 4) throw new SnmpException("BER length too long");
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    int b = s.ReadByte();
                    if (b < 0) throw new SnmpException("truncated BER length");
                    length = (length << 8) | (uint)b;
                }
            }
            else if (first == 0x80)
            {
                throw new SnmpException("indefinite BER length is not supported");
            }
            if (length > s.Length - s.Position) throw new SnmpException("BER length exceeds the data");
            content = new byte[length];
            s.Read(content, 0, (int)length);
            return (byte)tag;
        }

        public static byte[] Signed(long value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            } while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        public static byte[] Unsigned(ulong value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            } while (value != 0);
            if ((bytes[0] & 0x80) != 0) bytes.Insert(0, 0);
            return bytes.ToArray();
        }

        public static long ToSigned(byte[] content)
        {
            if (content.Length == 0 || content.Length > 8) throw new SnmpException("bad integer length " + content.Length);
            long v = (sbyte)content[0];
            for (int i = 1; i < content.Length; i++) v = (v << 8) | content[i];
            return v;
        }

        public static ulong ToUnsigned(byte[] content)
        {
            if (content.Length == 0 || content.Length > 9) throw new SnmpException("bad integer length " + content.Length);
            ulong v = 0;
            foreach (byte b in content) v = (v << 8) | b;
            return v;
        }
    }

    /// <summary>Makes the typed data from its BER encoding.</summary>
    internal static class DataFactory
    {
        public static ISnmpData CreateSnmpData(Stream stream)
        {
            byte tag = Ber.ReadTlv(stream, out byte[] c);
            switch ((SnmpType)tag)
            {
                case SnmpType.Integer32: return new Integer32((int)Ber.ToSigned(c));
                case SnmpType.OctetString: return new OctetString(c);
                case SnmpType.Null: return new Null();
                case SnmpType.ObjectIdentifier: return ObjectIdentifier.FromContent(c);
                case SnmpType.IPAddress: return new IP(c);
                case SnmpType.Counter32: return new Counter32((uint)Ber.ToUnsigned(c));
                case SnmpType.Gauge32: return new Gauge32((uint)Ber.ToUnsigned(c));
                case SnmpType.TimeTicks: return new TimeTicks((uint)Ber.ToUnsigned(c));
                case SnmpType.Opaque: return new Opaque(c);
                case SnmpType.Counter64: return new Counter64(Ber.ToUnsigned(c));
                // This stub returns a Null that keeps the tag for these three, whereas
                // SharpSnmpLib has its own NoSuchObject, NoSuchInstance and EndOfMibView classes.
                case SnmpType.NoSuchObject:
                case SnmpType.NoSuchInstance:
                case SnmpType.EndOfMibView: return new Null((SnmpType)tag);
                default:
                    if ((tag & 0x20) == 0) throw new SnmpException("unknown BER type 0x" + tag.ToString("X2"));
                    // Here every constructed tag, PDUs included, becomes a plain Sequence of
                    // items, whereas SharpSnmpLib builds a typed object for each PDU, such as
                    // ResponsePdu or TrapV2Pdu.
                    return new Sequence((SnmpType)tag, c);
            }
        }

        public static ISnmpData CreateSnmpData(byte[] buffer)
        {
            return CreateSnmpData(new MemoryStream(buffer));
        }
    }

    public sealed class Integer32 : ISnmpData
    {
        private readonly int value;
        public Integer32(int value) { this.value = value; }
        public SnmpType TypeCode => SnmpType.Integer32;
        public int ToInt32() => value;
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.Signed(value));
        public override string ToString() => value.ToString();
        public override bool Equals(object obj) => obj is Integer32 o && o.value == value;
        public override int GetHashCode() => value;
    }

    public sealed class OctetString : ISnmpData
    {
        private readonly byte[] raw;
        public OctetString(string text) { raw = Encoding.UTF8.GetBytes(text ?? ""); }
        public OctetString(byte[] raw) { this.raw = raw ?? new byte[0]; }
        public SnmpType TypeCode => SnmpType.OctetString;
        public byte[] GetRaw() => raw;
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, raw);
        public override string ToString() => Encoding.UTF8.GetString(raw);
        public override bool Equals(object obj) => obj is OctetString o && o.raw.SequenceEqual(raw);
        public override int GetHashCode() => raw.Aggregate(17, (h, b) => h * 31 + b);
    }

    public sealed class ObjectIdentifier : ISnmpData, IEquatable<ObjectIdentifier>
    {
        private readonly uint[] ids;

        public ObjectIdentifier(uint[] ids)
        {
            if (ids == null || ids.Length < 2) throw new ArgumentException("an object identifier has at least two numbers");
            this.ids = ids;
        }

        public ObjectIdentifier(string dotted)
            : this((dotted ?? "").Trim('.').Split('.').Select(uint.Parse).ToArray())
        {
        }

        internal static ObjectIdentifier FromContent(byte[] c)
        {
            var list = new List<uint>();
            ulong v = 0;
            foreach (byte b in c)
            {
                v = (v << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) != 0) continue;
                if (v > uint.MaxValue) throw new SnmpException("object identifier number too large");
                if (list.Count == 0)
                {
                    uint first = v < 80 ? (uint)v / 40 : 2;
                    list.Add(first);
                    list.Add((uint)v - first * 40);
                }
                else
                {
                    list.Add((uint)v);
                }
                v = 0;
            }
            if (list.Count == 0) throw new SnmpException("empty object identifier");
            return new ObjectIdentifier(list.ToArray());
        }

        public SnmpType TypeCode => SnmpType.ObjectIdentifier;
        public uint[] ToNumerical() => ids;

        public byte[] ToBytes()
        {
            var c = new List<byte>();
            var arcs = new List<ulong> { ids[0] * 40UL + ids[1] };
            arcs.AddRange(ids.Skip(2).Select(x => (ulong)x));
            foreach (ulong arc in arcs)
            {
                var part = new List<byte> { (byte)(arc & 0x7F) };
                for (ulong v = arc >> 7; v > 0; v >>= 7) part.Insert(0, (byte)(0x80 | (v & 0x7F)));
                c.AddRange(part);
            }
            return Ber.Encode((byte)TypeCode, c.ToArray());
        }

        public override string ToString() => string.Join(".", ids);
        public bool Equals(ObjectIdentifier other) => other != null && other.ids.SequenceEqual(ids);
        public override bool Equals(object obj) => Equals(obj as ObjectIdentifier);
        public override int GetHashCode() => ToString().GetHashCode();
    }

    /// <summary>
    /// Counter32, Gauge32, Counter64 and TimeTicks in this stub don't override Equals, so two with
    /// the same value compare unequal, unlike SharpSnmpLib, whose types compare by value.
    /// </summary>
    public sealed class Counter32 : ISnmpData
    {
        private readonly uint value;
        public Counter32(uint value) { this.value = value; }
        public SnmpType TypeCode => SnmpType.Counter32;
        public uint ToUInt32() => value;
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.Unsigned(value));
        public override string ToString() => value.ToString();
    }

    public sealed class Gauge32 : ISnmpData
    {
        private readonly uint value;
        public Gauge32(uint value) { this.value = value; }
        public SnmpType TypeCode => SnmpType.Gauge32;
        public uint ToUInt32() => value;
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.Unsigned(value));
        public override string ToString() => value.ToString();
    }

    public sealed class Counter64 : ISnmpData
    {
        private readonly ulong value;
        public Counter64(ulong value) { this.value = value; }
        public SnmpType TypeCode => SnmpType.Counter64;
        public ulong ToUInt64() => value;
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.Unsigned(value));
        public override string ToString() => value.ToString();
    }

    public sealed class TimeTicks : ISnmpData
    {
        private readonly uint value;
        public TimeTicks(uint value) { this.value = value; }
        public SnmpType TypeCode => SnmpType.TimeTicks;
        public uint ToUInt32() => value;
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.Unsigned(value));

        /// <summary>Hundredths of a second, shown as a time span.</summary>
        public override string ToString() => TimeSpan.FromMilliseconds(value * 10.0).ToString();
    }

    public sealed class IP : ISnmpData
    {
        private readonly byte[] raw;
        public IP(byte[] raw)
        {
            if (raw == null || raw.Length != 4) throw new SnmpException("an IpAddress has four bytes");
            this.raw = raw;
        }
        public IP(IPAddress address) : this(address.GetAddressBytes()) { }
        public SnmpType TypeCode => SnmpType.IPAddress;
        public IPAddress ToIPAddress() => new IPAddress(raw);
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, raw);
        public override string ToString() => ToIPAddress().ToString();
    }

    /// <summary>
    /// Opaque, Null and Sequence are internal in this stub, while SharpSnmpLib makes them public.
    /// </summary>
    internal sealed class Opaque : ISnmpData
    {
        private readonly byte[] raw;
        public Opaque(byte[] raw) { this.raw = raw; }
        public SnmpType TypeCode => SnmpType.Opaque;
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, raw);
        public override string ToString() => BitConverter.ToString(raw);
    }

    /// <summary>NULL and the v2 exception values noSuchObject/noSuchInstance/endOfMibView (no content).</summary>
    internal sealed class Null : ISnmpData
    {
        public Null() : this(SnmpType.Null) { }
        internal Null(SnmpType type) { TypeCode = type; }
        public SnmpType TypeCode { get; }
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, new byte[0]);
        public override string ToString() => TypeCode == SnmpType.Null ? "Null" : TypeCode.ToString();
    }

    /// <summary>A constructed value (SEQUENCE or PDU): its items.</summary>
    internal sealed class Sequence : ISnmpData
    {
        private readonly byte[] content;

        internal Sequence(SnmpType type, byte[] content)
        {
            TypeCode = type;
            this.content = content;
            var items = new List<ISnmpData>();
            var s = new MemoryStream(content);
            while (s.Position < s.Length)
            {
                items.Add(DataFactory.CreateSnmpData(s));
            }
            Items = items;
        }

        public Sequence(SnmpType type, params ISnmpData[] items)
            : this(type, items.SelectMany(i => i.ToBytes()).ToArray())
        {
        }

        public SnmpType TypeCode { get; }
        public IList<ISnmpData> Items { get; }
        public int Length => Items.Count;
        public ISnmpData this[int index] => Items[index];
        public byte[] ToBytes() => Ber.Encode((byte)TypeCode, content);
        public override string ToString() => TypeCode + "{" + string.Join(", ", Items) + "}";
    }

    public sealed class Variable
    {
        public Variable(ObjectIdentifier id, ISnmpData data)
        {
            Id = id;
            Data = data;
        }

        public ObjectIdentifier Id { get; }
        public ISnmpData Data { get; }
        public override string ToString() => Id + "=" + Data;
    }
}
