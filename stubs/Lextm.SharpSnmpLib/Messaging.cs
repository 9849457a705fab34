// Stand-in for the outside library Lextm.SharpSnmpLib (not served by any registry), written from the
// project's callers: the SNMP notification messages (v1 Trap, v2 Trap, InformRequest and the inform's
// Response), their BER decoding (v3 through the USM of the Security namespace) and the UDP listener.
using Lextm.SharpSnmpLib.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Lextm.SharpSnmpLib.Messaging
{
    public enum VersionCode
    {
        V1 = 0,
        V2 = 1,
        V3 = 3,
    }

    public enum GenericCode
    {
        ColdStart = 0,
        WarmStart = 1,
        LinkDown = 2,
        LinkUp = 3,
        AuthenticationFailure = 4,
        EgpNeighborLoss = 5,
        EnterpriseSpecific = 6,
    }

    /// <summary>Security data of a message: the community as UserName (v1/v2c), or the USM parameters (v3).</summary>
    public sealed class SecurityParameters
    {
        public OctetString EngineId { get; internal set; } = new OctetString(new byte[0]);
        public int EngineBoots { get; internal set; }
        public int EngineTime { get; internal set; }
        public OctetString UserName { get; internal set; }
        public override string ToString() => UserName?.ToString() ?? "";
    }

    public interface ISnmpMessage
    {
        VersionCode Version { get; }
        SecurityParameters Parameters { get; }
        IList<Variable> Variables();
    }

    /// <summary>What a message decodes to besides its PDU; kept to answer it.</summary>
    internal sealed class MessageHeader
    {
        public VersionCode Version;
        public SecurityParameters Parameters;
        public int MessageId;
        public int MaxSize;
        public bool Reportable;
        public IPrivacyProvider Privacy;
        public bool Authenticated;
        public bool Encrypted;
        public OctetString ContextEngineId;
        public OctetString ContextName;
    }

    public abstract class SnmpMessageBase : ISnmpMessage
    {
        private readonly IList<Variable> variables;

        internal SnmpMessageBase(MessageHeader header, IList<Variable> variables)
        {
            Header = header;
            this.variables = variables;
        }

        internal MessageHeader Header { get; }
        public VersionCode Version => Header.Version;
        public SecurityParameters Parameters => Header.Parameters;
        public IList<Variable> Variables() => variables;

        public override string ToString() =>
            $"{GetType().Name} {Version} user={Parameters.UserName} variables: {string.Join("; ", variables)}";
    }

    public sealed class TrapV1Message : SnmpMessageBase
    {
        internal TrapV1Message(MessageHeader header, ObjectIdentifier enterprise, IPAddress agentAddress, GenericCode generic,
            int specific, uint timeStamp, IList<Variable> variables) : base(header, variables)
        {
            Enterprise = enterprise;
            AgentAddress = agentAddress;
            Generic = generic;
            Specific = specific;
            TimeStamp = timeStamp;
        }

        public ObjectIdentifier Enterprise { get; }
        public IPAddress AgentAddress { get; }
        public GenericCode Generic { get; }
        public int Specific { get; }
        public uint TimeStamp { get; }

        public override string ToString() =>
            $"{base.ToString()} enterprise={Enterprise} agent={AgentAddress} generic={Generic} specific={Specific} time={TimeStamp}";
    }

    /// <summary>SNMPv2-Trap and InformRequest: sysUpTime.0 and snmpTrapOID.0 come out as TimeStamp and Enterprise.</summary>
    public abstract class NotificationMessage : SnmpMessageBase
    {
        private static readonly ObjectIdentifier SysUpTime = new ObjectIdentifier("1.3.6.1.2.1.1.3.0");
        private static readonly ObjectIdentifier TrapOid = new ObjectIdentifier("1.3.6.1.6.3.1.1.4.1.0");

        internal NotificationMessage(MessageHeader header, int requestId, IList<Variable> all)
            : base(header, all.Where(v => !v.Id.Equals(SysUpTime) && !v.Id.Equals(TrapOid)).ToList())
        {
            RequestId = requestId;
            AllVariables = all;
            Enterprise = all.FirstOrDefault(v => v.Id.Equals(TrapOid))?.Data as ObjectIdentifier;
            TimeStamp = (all.FirstOrDefault(v => v.Id.Equals(SysUpTime))?.Data as TimeTicks)?.ToUInt32() ?? 0;
        }

        public int RequestId { get; }
        public ObjectIdentifier Enterprise { get; }
        public uint TimeStamp { get; }
        internal IList<Variable> AllVariables { get; }

        public override string ToString() => $"{base.ToString()} enterprise={Enterprise} time={TimeStamp}";
    }

    public sealed class TrapV2Message : NotificationMessage
    {
        internal TrapV2Message(MessageHeader header, int requestId, IList<Variable> all) : base(header, requestId, all) { }
    }

    public sealed class InformRequestMessage : NotificationMessage
    {
        internal InformRequestMessage(MessageHeader header, int requestId, IList<Variable> all) : base(header, requestId, all) { }

        /// <summary>The Response to this inform: same request ID and variable bindings, no error.</summary>
        internal ResponseMessage CreateResponse() => new ResponseMessage(Header, RequestId, AllVariables);
    }

    public sealed class ResponseMessage : SnmpMessageBase
    {
        private readonly int requestId;

        internal ResponseMessage(MessageHeader header, int requestId, IList<Variable> variables) : base(header, variables)
        {
            this.requestId = requestId;
        }

        public byte[] ToBytes() => MessageFactory.Encode(Header, SnmpType.ResponsePdu, requestId, Variables());
    }

    /// <summary>A v3 request without user: the sender asks for this engine's ID, answered by a Report.</summary>
    internal sealed class DiscoveryMessage : SnmpMessageBase
    {
        private static readonly ObjectIdentifier UnknownEngineIds = new ObjectIdentifier("1.3.6.1.6.3.15.1.1.4.0");
        private static int count;

        internal DiscoveryMessage(MessageHeader header, int requestId) : base(header, new List<Variable>())
        {
            RequestId = requestId;
        }

        public int RequestId { get; }

        public byte[] CreateReport(Samples.Engine.EngineClock clock)
        {
            Header.Parameters = new SecurityParameters
            {
                EngineId = clock.EngineId, EngineBoots = clock.EngineBoots, EngineTime = clock.EngineTime, UserName = new OctetString(new byte[0]),
            };
            Header.ContextEngineId = clock.EngineId;
            var counter = new Variable(UnknownEngineIds, new Counter32((uint)Interlocked.Increment(ref count)));
            return MessageFactory.Encode(Header, SnmpType.ReportPdu, RequestId, new[] { counter });
        }
    }

    public sealed class ExceptionRaisedEventArgs : EventArgs
    {
        public ExceptionRaisedEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
    }

    internal static class MessageFactory
    {
        private const int UsmModel = 3;

        public static ISnmpMessage Parse(byte[] buffer, UserRegistry users)
        {
            if (!(DataFactory.CreateSnmpData(buffer) is Sequence top) || top.TypeCode != SnmpType.Sequence || top.Length < 3)
            {
                throw new SnmpException("not an SNMP message");
            }
            var version = (VersionCode)((Integer32)top[0]).ToInt32();
            var header = new MessageHeader { Version = version };
            if (version == VersionCode.V1 || version == VersionCode.V2)
            {
                header.Parameters = new SecurityParameters { UserName = (OctetString)top[1] };
                return ParsePdu(header, top[2]);
            }
            if (version != VersionCode.V3 || top.Length != 4)
            {
                throw new SnmpException("unsupported SNMP version " + (int)version);
            }
            return ParseV3(buffer, top, header, users);
        }

        private static ISnmpMessage ParseV3(byte[] buffer, Sequence top, MessageHeader header, UserRegistry users)
        {
            var global = (Sequence)top[1];
            header.MessageId = ((Integer32)global[0]).ToInt32();
            header.MaxSize = ((Integer32)global[1]).ToInt32();
            byte flags = ((OctetString)global[2]).GetRaw().FirstOrDefault();
            header.Authenticated = (flags & 1) != 0;
            header.Encrypted = (flags & 2) != 0;
            header.Reportable = (flags & 4) != 0;
            if (((Integer32)global[3]).ToInt32() != UsmModel) throw new SnmpException("unsupported security model");

            var usm = (Sequence)DataFactory.CreateSnmpData(((OctetString)top[2]).GetRaw());
            var p = new SecurityParameters
            {
                EngineId = (OctetString)usm[0],
                EngineBoots = ((Integer32)usm[1]).ToInt32(),
                EngineTime = ((Integer32)usm[2]).ToInt32(),
                UserName = (OctetString)usm[3],
            };
            header.Parameters = p;
            byte[] digest = ((OctetString)usm[4]).GetRaw();
            byte[] privParams = ((OctetString)usm[5]).GetRaw();

            if (p.UserName.GetRaw().Length == 0 && !header.Authenticated && header.Reportable)
            {
                var scopedPdu = (Sequence)top[3];
                header.ContextName = (OctetString)scopedPdu[1];
                return new DiscoveryMessage(header, ((Integer32)((Sequence)scopedPdu[2])[0]).ToInt32());
            }
            IPrivacyProvider privacy = users?.Find(p.EngineId, p.UserName);
            if (privacy == null) throw new SnmpException("unknown SNMPv3 user: " + p.UserName);
            header.Privacy = privacy;
            bool userAuth = !(privacy.AuthenticationProvider is DefaultAuthenticationProvider);
            bool userPriv = !(privacy is DefaultPrivacyProvider);
            if (header.Authenticated != userAuth || header.Encrypted != userPriv)
            {
                throw new SnmpException("security level does not match user " + p.UserName);
            }
            if (header.Authenticated)
            {
                int at = DigestOffset(buffer, digest);
                byte[] zeroed = (byte[])buffer.Clone();
                Array.Clear(zeroed, at, digest.Length);
                if (!privacy.AuthenticationProvider.ComputeHash(zeroed, p.EngineId).SequenceEqual(digest))
                {
                    throw new SnmpException("wrong digest: authentication failed for user " + p.UserName);
                }
            }

            ISnmpData data = top[3];
            if (header.Encrypted)
            {
                byte[] plain = privacy.Decrypt(((OctetString)data).GetRaw(), p.EngineId, p.EngineBoots, p.EngineTime, privParams);
                data = DataFactory.CreateSnmpData(new MemoryStream(plain));
            }
            var scoped = (Sequence)data;
            header.ContextEngineId = (OctetString)scoped[0];
            header.ContextName = (OctetString)scoped[1];
            return ParsePdu(header, scoped[2]);
        }

        /// <summary>Where the 12-byte digest sits in the message: inside msgSecurityParameters, after the user name.</summary>
        private static int DigestOffset(byte[] buffer, byte[] digest)
        {
            // Only 12-byte digests are accepted, the length that HMAC-MD5-96 and HMAC-SHA-96
            // produce; SharpSnmpLib also offers SHA-2 authentication providers with longer
            // digests, which this stub rejects here.
            if (digest.Length != 12) throw new SnmpException("digest must be 12 bytes");
            for (int i = 0; i + 14 <= buffer.Length; i++)
            {
                if (buffer[i] == 0x04 && buffer[i + 1] == 12 && buffer.Skip(i + 2).Take(12).SequenceEqual(digest)) return i + 2;
            }
            throw new SnmpException("digest not found");
        }

        /// <summary>
        /// Only SNMPv1 Trap, SNMPv2 Trap and InformRequest PDUs are decoded in this stub; any other
        /// PDU, such as GetRequest, SetRequest or Response, ends in the SnmpException below,
        /// whereas SharpSnmpLib's message factory decodes all the standard PDU types.
        /// </summary>
        private static ISnmpMessage ParsePdu(MessageHeader header, ISnmpData data)
        {
            var pdu = (Sequence)data;
            if (pdu.TypeCode == SnmpType.TrapV1Pdu && header.Version == VersionCode.V1)
            {
                return new TrapV1Message(header, (ObjectIdentifier)pdu[0], ((IP)pdu[1]).ToIPAddress(),
                    (GenericCode)((Integer32)pdu[2]).ToInt32(), ((Integer32)pdu[3]).ToInt32(), ((TimeTicks)pdu[4]).ToUInt32(),
                    Variables((Sequence)pdu[5]));
            }
            if (header.Version != VersionCode.V1 && (pdu.TypeCode == SnmpType.TrapV2Pdu || pdu.TypeCode == SnmpType.InformRequestPdu))
            {
                int requestId = ((Integer32)pdu[0]).ToInt32();
                IList<Variable> variables = Variables((Sequence)pdu[3]);
                return pdu.TypeCode == SnmpType.TrapV2Pdu
                    ? new TrapV2Message(header, requestId, variables)
                    : (ISnmpMessage)new InformRequestMessage(header, requestId, variables);
            }
            throw new SnmpException($"unsupported PDU {pdu.TypeCode} in a {header.Version} message");
        }

        private static IList<Variable> Variables(Sequence list) =>
            list.Items.Cast<Sequence>().Select(v => new Variable((ObjectIdentifier)v[0], v[1])).ToList();

        public static byte[] Encode(MessageHeader header, SnmpType pduType, int requestId, IList<Variable> variables)
        {
            var pdu = new Sequence(pduType, new Integer32(requestId), new Integer32(0), new Integer32(0),
                new Sequence(SnmpType.Sequence, variables.Select(v => (ISnmpData)new Sequence(SnmpType.Sequence, v.Id, v.Data)).ToArray()));
            if (header.Version != VersionCode.V3)
            {
                return new Sequence(SnmpType.Sequence, new Integer32((int)header.Version), header.Parameters.UserName, pdu).ToBytes();
            }

            SecurityParameters p = header.Parameters;
            byte[] scoped = new Sequence(SnmpType.Sequence, header.ContextEngineId, header.ContextName, pdu).ToBytes();
            byte[] privParams = new byte[0];
            ISnmpData msgData = header.Encrypted
                ? new OctetString(header.Privacy.Encrypt(scoped, p.EngineId, p.EngineBoots, p.EngineTime, out privParams))
                : DataFactory.CreateSnmpData(scoped);
            byte flags = (byte)((header.Authenticated ? 1 : 0) | (header.Encrypted ? 2 : 0));
            Func<byte[], byte[]> message = digest => new Sequence(SnmpType.Sequence,
                new Integer32(3),
                new Sequence(SnmpType.Sequence, new Integer32(header.MessageId), new Integer32(header.MaxSize),
                    new OctetString(new[] { flags }), new Integer32(UsmModel)),
                new OctetString(new Sequence(SnmpType.Sequence, p.EngineId, new Integer32(p.EngineBoots), new Integer32(p.EngineTime),
                    p.UserName, new OctetString(digest), new OctetString(privParams)).ToBytes()),
                msgData).ToBytes();
            if (!header.Authenticated)
            {
                return message(new byte[0]);
            }
            byte[] hash = header.Privacy.AuthenticationProvider.ComputeHash(message(new byte[12]), p.EngineId);
            return message(hash);
        }
    }

    /// <summary>Receives SNMP datagrams on its bindings and decodes them.</summary>
    public sealed class Listener
    {
        private readonly List<ListenerBinding> bindings = new List<ListenerBinding>();

        public UserRegistry Users { get; set; }

        public event EventHandler<ExceptionRaisedEventArgs> ExceptionRaised;

        /// <summary>
        /// In this stub, messages reach callers through this internal action, and Start and Stop
        /// below are internal; SharpSnmpLib's Listener has public Start and Stop methods and a
        /// public MessageReceived event.
        /// </summary>
        internal event Action<ISnmpMessage, IPEndPoint, ListenerBinding> MessageReceived;

        public void AddBinding(IPEndPoint endpoint)
        {
            lock (bindings) bindings.Add(new ListenerBinding(this, endpoint));
        }

        internal void Start()
        {
            lock (bindings) bindings.ForEach(b => b.Start());
        }

        internal void Stop()
        {
            lock (bindings) bindings.ForEach(b => b.Stop());
        }

        internal void Handle(byte[] datagram, IPEndPoint sender, ListenerBinding binding)
        {
            try
            {
                MessageReceived?.Invoke(MessageFactory.Parse(datagram, Users), sender, binding);
            }
            catch (Exception ex)
            {
                RaiseException(new SnmpException($"cannot handle the datagram from {sender}: {ex.Message}", ex));
            }
        }

        internal void RaiseException(Exception ex) => ExceptionRaised?.Invoke(this, new ExceptionRaisedEventArgs(ex));
    }

    internal sealed class ListenerBinding
    {
        private readonly Listener listener;
        private readonly IPEndPoint endpoint;
        private volatile UdpClient client;

        public ListenerBinding(Listener listener, IPEndPoint endpoint)
        {
            this.listener = listener;
            this.endpoint = endpoint;
        }

        public void Start()
        {
            client = new UdpClient(endpoint);
            UdpClient current = client;
            new Thread(() => Receive(current)) { IsBackground = true, Name = "SNMP " + endpoint }.Start();
        }

        public void Stop()
        {
            UdpClient closing = client;
            client = null;
            closing?.Close();
        }

        public void SendResponse(byte[] data, IPEndPoint receiver) => client?.Send(data, data.Length, receiver);

        private void Receive(UdpClient udp)
        {
            while (true)
            {
                var sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] datagram;
                try
                {
                    datagram = udp.Receive(ref sender);
                }
                catch (SocketException ex) when (ex.SocketErrorCode == SocketError.ConnectionReset)
                {
                    continue;
                }
                catch (Exception) when (!ReferenceEquals(client, udp))
                {
                    return;
                }
                catch (Exception ex)
                {
                    listener.RaiseException(ex);
                    return;
                }
                listener.Handle(datagram, sender, this);
            }
        }
    }
}
