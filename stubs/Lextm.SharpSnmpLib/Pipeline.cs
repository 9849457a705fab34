// Stand-in for the outside library's sample pipeline (namespace Samples.Pipeline; not served by any registry),
// written from the project's callers: the engine that takes decoded messages from the Listener, checks them
// against the membership providers, hands them to the mapped handler and sends the handler's response back.
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Samples.Engine;
using System;
using System.Linq;
using System.Net;

namespace Samples.Pipeline
{
    /// <summary>One received message and the answer to it.</summary>
    public sealed class SnmpContext
    {
        internal SnmpContext(ISnmpMessage request, IPEndPoint sender, EngineGroup group)
        {
            Request = request;
            Sender = sender;
            Group = group;
        }

        public ISnmpMessage Request { get; }
        public IPEndPoint Sender { get; }
        public EngineGroup Group { get; }
        public ResponseMessage Response { get; set; }
    }

    /// <summary>Engine-wide state: the engine's clock.</summary>
    public sealed class EngineGroup
    {
        public EngineClock Clock { get; } = new EngineClock();
    }

    /// <summary>Stores managed objects; notification receivers serve none.</summary>
    public sealed class ObjectStore
    {
    }

    public interface IMembershipProvider
    {
        bool AuthenticateRequest(SnmpContext context);
    }

    /// <summary>Community check of one version: the get community for everything but set requests.</summary>
    public abstract class CommunityMembershipProvider : IMembershipProvider
    {
        private readonly VersionCode version;
        private readonly OctetString getCommunity;

        /// <summary>
        /// In this stub setCommunity is dropped, and AuthenticateRequest compares the community of
        /// every request with the get community. SharpSnmpLib's Version1MembershipProvider and
        /// Version2MembershipProvider differ: they compare set requests with the set community.
        /// </summary>
        protected CommunityMembershipProvider(VersionCode version, OctetString getCommunity, OctetString setCommunity)
        {
            this.version = version;
            this.getCommunity = getCommunity;
        }

        public bool AuthenticateRequest(SnmpContext context) =>
            context.Request.Version == version && getCommunity.Equals(context.Request.Parameters.UserName);
    }

    public sealed class Version1MembershipProvider : CommunityMembershipProvider
    {
        public Version1MembershipProvider(OctetString getCommunity, OctetString setCommunity)
            : base(VersionCode.V1, getCommunity, setCommunity) { }
    }

    public sealed class Version2MembershipProvider : CommunityMembershipProvider
    {
        public Version2MembershipProvider(OctetString getCommunity, OctetString setCommunity)
            : base(VersionCode.V2, getCommunity, setCommunity) { }
    }

    /// <summary>v3 messages reach here only after the listener's USM check of the user.</summary>
    public sealed class Version3MembershipProvider : IMembershipProvider
    {
        public bool AuthenticateRequest(SnmpContext context) => context.Request.Version == VersionCode.V3;
    }

    public sealed class ComposedMembershipProvider : IMembershipProvider
    {
        private readonly IMembershipProvider[] providers;
        public ComposedMembershipProvider(params IMembershipProvider[] providers) { this.providers = providers; }
        public bool AuthenticateRequest(SnmpContext context) => providers.Any(p => p.AuthenticateRequest(context));
    }

    public interface IMessageHandler
    {
        void Handle(SnmpContext context, ObjectStore store);
    }

    /// <summary>Maps versions ("v1", "v2,v3") and a command ("TRAPV1", "TRAPV2", "INFORM") to a handler.</summary>
    public sealed class HandlerMapping
    {
        private readonly string[] versions;
        private readonly string command;

        public HandlerMapping(string version, string command, IMessageHandler handler)
        {
            versions = version.Split(',').Select(v => v.Trim().ToUpperInvariant()).ToArray();
            this.command = command.ToUpperInvariant();
            Handler = handler;
        }

        public IMessageHandler Handler { get; }

        public bool CanHandle(ISnmpMessage message)
        {
            string name = message is TrapV1Message ? "TRAPV1" : message is TrapV2Message ? "TRAPV2" : message is InformRequestMessage ? "INFORM" : null;
            return (command == "*" || command == name) && (versions.Contains("*") || versions.Contains(message.Version.ToString()));
        }
    }

    public sealed class MessageHandlerFactory
    {
        private readonly HandlerMapping[] mappings;
        public MessageHandlerFactory(HandlerMapping[] mappings) { this.mappings = mappings; }
        public IMessageHandler GetHandler(ISnmpMessage message) => mappings.FirstOrDefault(m => m.CanHandle(message))?.Handler;
    }

    public sealed class SnmpApplicationFactory
    {
        public SnmpApplicationFactory(ObjectStore store, IMembershipProvider membership, MessageHandlerFactory factory)
        {
            Store = store;
            Membership = membership;
            Factory = factory;
        }

        public ObjectStore Store { get; }
        public IMembershipProvider Membership { get; }
        public MessageHandlerFactory Factory { get; }
    }

    public sealed class SnmpEngine
    {
        private readonly SnmpApplicationFactory factory;
        private readonly EngineGroup group;

        public SnmpEngine(SnmpApplicationFactory factory, Listener listener, EngineGroup group)
        {
            this.factory = factory;
            this.group = group;
            Listener = listener;
        }

        public Listener Listener { get; }

        public event EventHandler<ExceptionRaisedEventArgs> ExceptionRaised;

        public void Start()
        {
            Listener.MessageReceived += Process;
            Listener.Start();
        }

        public void Stop()
        {
            Listener.MessageReceived -= Process;
            Listener.Stop();
        }

        private void Process(ISnmpMessage message, IPEndPoint sender, ListenerBinding binding)
        {
            try
            {
                if (message is DiscoveryMessage discovery)
                {
                    binding.SendResponse(discovery.CreateReport(group.Clock), sender);
                    return;
                }
                var context = new SnmpContext(message, sender, group);
                if (!factory.Membership.AuthenticateRequest(context))
                {
                    return;
                }
                IMessageHandler handler = factory.Factory.GetHandler(message);
                if (handler == null)
                {
                    return;
                }
                handler.Handle(context, factory.Store);
                if (context.Response != null)
                {
                    binding.SendResponse(context.Response.ToBytes(), sender);
                }
            }
            catch (Exception ex)
            {
                ExceptionRaised?.Invoke(this, new ExceptionRaisedEventArgs(ex));
            }
        }
    }

    public sealed class TrapV1MessageReceivedEventArgs : EventArgs
    {
        public TrapV1MessageReceivedEventArgs(IPEndPoint sender, TrapV1Message message)
        {
            Sender = sender;
            TrapV1Message = message;
        }

        public IPEndPoint Sender { get; }
        public TrapV1Message TrapV1Message { get; }
    }

    public sealed class TrapV2MessageReceivedEventArgs : EventArgs
    {
        public TrapV2MessageReceivedEventArgs(IPEndPoint sender, TrapV2Message message)
        {
            Sender = sender;
            TrapV2Message = message;
        }

        public IPEndPoint Sender { get; }
        public TrapV2Message TrapV2Message { get; }
    }

    public sealed class InformRequestMessageReceivedEventArgs : EventArgs
    {
        public InformRequestMessageReceivedEventArgs(IPEndPoint sender, InformRequestMessage message)
        {
            Sender = sender;
            InformRequestMessage = message;
        }

        public IPEndPoint Sender { get; }
        public InformRequestMessage InformRequestMessage { get; }
    }

    public sealed class TrapV1MessageHandler : IMessageHandler
    {
        public event EventHandler<TrapV1MessageReceivedEventArgs> MessageReceived;

        public void Handle(SnmpContext context, ObjectStore store) =>
            MessageReceived?.Invoke(this, new TrapV1MessageReceivedEventArgs(context.Sender, (TrapV1Message)context.Request));
    }

    public sealed class TrapV2MessageHandler : IMessageHandler
    {
        public event EventHandler<TrapV2MessageReceivedEventArgs> MessageReceived;

        public void Handle(SnmpContext context, ObjectStore store) =>
            MessageReceived?.Invoke(this, new TrapV2MessageReceivedEventArgs(context.Sender, (TrapV2Message)context.Request));
    }

    /// <summary>Raises the event, then answers the inform with its Response.</summary>
    public sealed class InformRequestMessageHandler : IMessageHandler
    {
        public event EventHandler<InformRequestMessageReceivedEventArgs> MessageReceived;

        public void Handle(SnmpContext context, ObjectStore store)
        {
            var inform = (InformRequestMessage)context.Request;
            MessageReceived?.Invoke(this, new InformRequestMessageReceivedEventArgs(context.Sender, inform));
            context.Response = inform.CreateResponse();
        }
    }
}
