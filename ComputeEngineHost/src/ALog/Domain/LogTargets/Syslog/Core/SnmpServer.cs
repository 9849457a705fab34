/*
 * Receives SNMP traps and informs on one endpoint and forwards each one as a syslog-style message
 * through the event handler given to the constructor. The constructor does all the setup. It loads
 * MIB libraries into the parser that names OIDs, resolves the endpoint, and registers v3 users. It
 * also sets up the per-agent text encodings and wires three handlers (v1 trap, v2/v3 trap, v2/v3
 * inform) into a SharpSnmpLib engine bound to that endpoint. Each handler builds one text line,
 * wraps it in a SyslogMessageEx, records its byte count with the statistics collector, and raises
 * the event. Start begins listening. Stop discards the engine, so a later Start only logs a
 * failure.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Utilities.Syslog;
using ALog.Domain.LogTargets.Common;
using ALog.Domain.LogTargets.Syslog.Statistics;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Lextm.SharpSnmpLib.Security;
using Samples.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal class SnmpServer
    {
        private readonly IPEndPoint serverEndPoint;
        private readonly EventHandler<MessageReceivedEventArgs> eventHandler;
        private readonly IInternalLog logger;
        /// <summary>
        /// Not readonly so WithHostStatisticCollectorManager can replace the no-op default; the
        /// handlers read it on every message.
        /// </summary>
        private IReceiveDataStatisticCollector statCollectorManager;
        /// <summary>
        /// Set to null by Stop, which is what Start checks to refuse running again.
        /// </summary>
        private SnmpEngine snmpEngine;

        private readonly SnmpTrapMessageParser messageParser;
        private readonly SnmpEncodingManager encodingManager;

        public SnmpServer(string host, SnmpConfig snmpConfig, EventHandler<MessageReceivedEventArgs> eventHandler, IInternalLog logger = null)
        {
            // Falling back to NullLog lets every later logger call skip a null check.
            this.logger = logger ?? new NullLog();
            this.eventHandler = eventHandler;

            // Parsing MIBs first means the parser is ready before any handler can run; it turns
            // OIDs into names in every message.
            messageParser = LoadMibLibrary(snmpConfig, this.logger);

            IPAddress resolvedIP = SyslogCoreUtil.GetPrimalIpAddress(host);
            // The listener binds only this address and port, not all interfaces.
            serverEndPoint = new IPEndPoint(resolvedIP, snmpConfig.Port);

            statCollectorManager = new NullHostStatisticCollectorManager();

            UserRegistry userRegistry = new UserRegistry();
            // A user that fails to register is logged and skipped, so one bad entry does not stop
            // construction.
            AddUsers(userRegistry, snmpConfig.Users);

            encodingManager = new SnmpEncodingManager(snmpConfig.DefaultEncoding, this.logger);
            // The default encoding goes to the manager's constructor; each agent entry then adds
            // an override keyed by its TargetHost.
            foreach (var snmpAgentConfig in snmpConfig.Agents)
            {
                encodingManager.SetAgentsEncoding(snmpAgentConfig.TargetHost, snmpAgentConfig.Encoding);
            }

            List<HandlerMapping> bindings = new List<HandlerMapping>();
            TrapV1MessageHandler trapV1MessageHandler = new TrapV1MessageHandler();
            trapV1MessageHandler.MessageReceived += WatcherTrapV1Received;
            // Routes v1 TRAP PDUs to the v1 handler; the command string picks the PDU type.
            HandlerMapping v1Mapping = new HandlerMapping("v1", "TRAPV1", trapV1MessageHandler);
            bindings.Add(v1Mapping);

            TrapV2MessageHandler trapV2MessageHandler = new TrapV2MessageHandler();
            trapV2MessageHandler.MessageReceived += WatcherTrapV2Received;
            // v2c and v3 traps share one handler, since both arrive as TrapV2 PDUs.
            HandlerMapping v2Mapping = new HandlerMapping("v2,v3", "TRAPV2", trapV2MessageHandler);
            bindings.Add(v2Mapping);

            InformRequestMessageHandler informRequestMessageHandler = new InformRequestMessageHandler();
            informRequestMessageHandler.MessageReceived += WatcherInformRequestReceived;
            HandlerMapping informRequestMapping = new HandlerMapping("v2,v3", "INFORM", informRequestMessageHandler);
            bindings.Add(informRequestMapping);

            // The store is left empty, so the engine has no managed objects of its own to serve.
            ObjectStore store = new ObjectStore();
            // The same community name is passed as both the get and the set community, so v1 and
            // v2c requests must carry exactly that string.
            IMembershipProvider membership1 = new Version1MembershipProvider(new OctetString(snmpConfig.CommunityName),
                                                               new OctetString(snmpConfig.CommunityName));
            IMembershipProvider membership2 = new Version2MembershipProvider(new OctetString(snmpConfig.CommunityName),
                                                               new OctetString(snmpConfig.CommunityName));
            // v3 has no community; its checks rely on the user registry attached to the listener
            // below.
            IMembershipProvider membership3 = new Version3MembershipProvider();
            ComposedMembershipProvider compositeMembership = new ComposedMembershipProvider(membership1, membership2, membership3);
            MessageHandlerFactory messageHandlerFactory = new MessageHandlerFactory(bindings.ToArray());
            SnmpApplicationFactory appFactory = new SnmpApplicationFactory(store, compositeMembership, messageHandlerFactory);

            // The registry supplies v3 authentication and privacy keys when incoming messages are
            // decoded.
            Listener listener = new Listener { Users = userRegistry };
            listener.ExceptionRaised += ExceptionRaised;
            snmpEngine = new SnmpEngine(appFactory, listener, new EngineGroup());
            // Only registers the endpoint; nothing is received until Start calls the engine's
            // Start.
            snmpEngine.Listener.AddBinding(serverEndPoint);
        }

        /// <summary>
        /// Returns the parser even when some files failed or had syntax errors, so the server still
        /// runs with whatever MIBs did load.
        /// </summary>
        private SnmpTrapMessageParser LoadMibLibrary(SnmpConfig snmpConfig, IInternalLog logger)
        {
            SnmpTrapMessageParser messageParser = new SnmpTrapMessageParser(snmpConfig.MibExternalLibDir);
            logger.Info("Start reading mib libraries.");
            messageParser.LoadMibLibraries();

            foreach ((string filePath, Exception exMessage) in messageParser.GetFailedLibraries())
            {
                logger.Info($"\t[Lib:{filePath}][Message:{exMessage}]");
            }

            int errorCount = 0;
            if (messageParser.HasError())
            {
                logger.Info("Some mib files has syntax error.");

                foreach (var error in messageParser.ListErrors())
                {
                    // A null entry is logged as an empty line but still counted.
                    logger.Info(error ?? "");
                    errorCount += 1;
                }
            }

            int warningCount = 0;
            if (messageParser.HasWarning())
            {
                foreach (var warning in messageParser.ListWarnings())
                {
                    logger.Info(warning ?? "");
                    warningCount += 1;
                }
            }

            // LoadedFiles counts successfully loaded libraries; Errors and Warnings count only the
            // lines logged above.
            logger.Info($"End reading mib libraries. [LoadedFiles:{messageParser.GetLoadLibraries().Count}][Errors:{errorCount}][Warnings:{warningCount}]");
            return messageParser;
        }

        private void AddUsers(UserRegistry registry, IEnumerable<SnmpUser> users)
        {
            logger.Info("Start adding users.");
            foreach (var user in users)
            {
                try
                {
                    // Each configured engine id string is converted to bytes; a conversion error
                    // lands in the catch below and skips only this user.
                    OctetString[] engineIds = user.EngineId.Select(x => new OctetString(ByteTool.Convert(x))).ToArray();
                    SnmpUsersManager.AddUser(registry, user, engineIds);
                    logger.Info($"Added user. [User:{user.UserName}][Mode:{user.AccountMode}][Auth:{user.AuthType}][Privacy:{user.PrivacyType}]");
                }
                catch (Exception e)
                {
                    logger.Info("Fail to add user. Skip to add. [User:" + user.UserName + "][Reason:" + e.Message + "]");
                }
            }
            // Count comes from the registry itself, so it reflects users actually added, not users
            // configured.
            logger.Info($"End adding users. [Count:{registry.Count}]");
        }

        public SnmpServer WithHostStatisticCollectorManager(IReceiveDataStatisticCollector collector)
        {
            // Returns this so the call can be chained onto the constructor; set it before Start to
            // capture the first messages.
            statCollectorManager = collector;
            return this;
        }

        private void WatcherInformRequestReceived(object sender, InformRequestMessageReceivedEventArgs e)
        {
            logger.Trace("INFORM version {0}: {1}", e.InformRequestMessage.Version, e.InformRequestMessage);
            // This timestamp goes into the text, while SyslogMessageEx gets a second
            // TimeUtil.Now() call, so the two can differ slightly.
            DateTime receivedTime = TimeUtil.Now();

            string messageString = CreateInformMessage(receivedTime, e);

            // Every SNMP message gets facility local0 and severity Informational, whatever its
            // content.
            SyslogMessageEx message = new SyslogMessageEx(TimeUtil.Now(), e.Sender, Facility.FacilityValue.local0, Severity.SeverityValue.Informational, messageString);

            // Statistics are keyed by the sender's IP address as a string, using the wrapped
            // message's received time and frame size.
            statCollectorManager.AggregateReadByte(message.RemoteEndPoint.Address.ToString(), message.Received, message.FrameSize);

            MessageReceivedEventArgs arg = new MessageReceivedEventArgs(message);
            // Called synchronously on the engine's thread; the constructor's eventHandler must be
            // non-null or this throws.
            eventHandler(this, arg);
        }

        private string CreateInformMessage(DateTime receivedTime, InformRequestMessageReceivedEventArgs arg)
        {
            InformRequestMessage informMessage = arg.InformRequestMessage;
            StringBuilder sb = new StringBuilder();
            sb.Append($"{receivedTime.ToString(Definitions.AccessLog.TimeFormat)} {arg.Sender.Address} Inform received.");
            sb.Append($" Ver={informMessage.Version}");
            sb.Append($" User={informMessage.Parameters.UserName}");
            sb.Append(" Enterprise=" + messageParser.ConvertOidToString(informMessage.Enterprise));
            sb.Append($" UpTime={informMessage.TimeStamp}");

            foreach (var variable in arg.InformRequestMessage.Variables())
            {
                // Each variable is appended as " name=value", with its OID resolved through the
                // loaded MIBs.
                sb.Append(" " + messageParser.ConvertOidToString(variable.Id) + "=" + MakeVariableString(variable, arg.Sender.Address));
            }

            return sb.ToString();
        }

        private void WatcherTrapV2Received(object sender, TrapV2MessageReceivedEventArgs e)
        {
            logger.Trace("TRAP version {0}: {1}", e.TrapV2Message.Version, e.TrapV2Message);
            DateTime receivedTime = TimeUtil.Now();

            string messageString = CreateTrapV2Message(receivedTime, e);

            SyslogMessageEx message = new SyslogMessageEx(TimeUtil.Now(), e.Sender, Facility.FacilityValue.local0, Severity.SeverityValue.Informational, messageString);

            statCollectorManager.AggregateReadByte(message.RemoteEndPoint.Address.ToString(), message.Received, message.FrameSize);

            MessageReceivedEventArgs arg = new MessageReceivedEventArgs(message);
            eventHandler(this, arg);
        }

        /// <summary>
        /// Same layout as CreateInformMessage except for the word Trap; the local named
        /// informMessage holds the TrapV2Message.
        /// </summary>
        private string CreateTrapV2Message(DateTime receivedTime, TrapV2MessageReceivedEventArgs arg)
        {
            TrapV2Message informMessage = arg.TrapV2Message;
            StringBuilder sb = new StringBuilder();
            sb.Append($"{receivedTime.ToString(Definitions.AccessLog.TimeFormat)} {arg.Sender.Address} Trap received.");
            sb.Append($" Ver={informMessage.Version}");
            sb.Append($" User={informMessage.Parameters.UserName}");
            sb.Append(" Enterprise=" + messageParser.ConvertOidToString(informMessage.Enterprise));
            sb.Append($" UpTime={informMessage.TimeStamp}");

            foreach (var variable in arg.TrapV2Message.Variables())
            {
                sb.Append(" " + messageParser.ConvertOidToString(variable.Id) + "=" + MakeVariableString(variable, arg.Sender.Address));
            }

            return sb.ToString();
        }

        private string MakeVariableString(Variable variable, IPAddress targetIp)
        {
            // ToBytes includes the BER tag and length bytes, so an empty OctetString encodes to 2
            // bytes and is printed via ToString instead.
            bool IsOctetString(byte[] _dataArray) => variable.Data.TypeCode == SnmpType.OctetString && _dataArray.Length > 2;

            byte[] dataArray = variable.Data.ToBytes();
            if (IsOctetString(dataArray))
            {
                // The encoding is chosen per sender address, so agents configured with a non-ASCII
                // charset get readable text.
                Encoding targetEncoding = encodingManager.GetEncoding(targetIp);
                // GetRaw yields only the content bytes, without the BER header counted above.
                return DecodeAsciiString(targetEncoding, ((OctetString)variable.Data).GetRaw());
            }
            else
            {
                return variable.Data.ToString();
            }
        }

        private string DecodeAsciiString(Encoding targetEncoding, byte[] dataArray)
        {
            // Accepts bytes 32 through 127 inclusive; anything below 32 or above 127 makes the
            // value non-printable.
            bool IsPrintable(byte ch) => 32 <= ch && !(ch > 127);

            // Any non-ASCII encoding decodes and quotes the bytes without the printability test.
            if (!object.Equals(targetEncoding, Encoding.ASCII))
            {
                return $"\"{targetEncoding.GetString(dataArray)}\"";
            }

            // With ASCII, bytes 48 69 become "Hi" in quotes, while 00 FF become the hex form
            // 00-FF.
            return dataArray.All(IsPrintable) ? $"\"{Encoding.ASCII.GetString(dataArray)}\"" : BitConverter.ToString(dataArray) ?? "";
        }

        private void WatcherTrapV1Received(object sender, TrapV1MessageReceivedEventArgs e)
        {
            logger.Trace("TRAP version {0}; {1}", e.TrapV1Message.Version, e.TrapV1Message);
            DateTime receivedTime = TimeUtil.Now();

            string messageString = CreateTrapV1Message(receivedTime, e);

            SyslogMessageEx message = new SyslogMessageEx(TimeUtil.Now(), e.Sender, Facility.FacilityValue.local0, Severity.SeverityValue.Informational, messageString);

            statCollectorManager.AggregateReadByte(message.RemoteEndPoint.Address.ToString(), message.Received, message.FrameSize);


            MessageReceivedEventArgs arg = new MessageReceivedEventArgs(message);
            eventHandler(this, arg);
        }

        private string CreateTrapV1Message(DateTime receivedTime, TrapV1MessageReceivedEventArgs arg)
        {
            TrapV1Message informMessage = arg.TrapV1Message;
            StringBuilder sb = new StringBuilder();
            sb.Append($"{receivedTime.ToString(Definitions.AccessLog.TimeFormat)} {arg.Sender.Address} Trap received.");
            sb.Append($" Ver={informMessage.Version}");
            sb.Append($" User={informMessage.Parameters.UserName}");
            sb.Append(" Enterprise=" + messageParser.ConvertOidToString(informMessage.Enterprise));
            sb.Append($" UpTime={informMessage.TimeStamp}");
            // Only v1 traps carry generic and specific trap codes, so only this format includes
            // them.
            sb.Append($" Generic={informMessage.Generic}");
            sb.Append($" Specific={informMessage.Specific}");

            foreach (var variable in arg.TrapV1Message.Variables())
            {
                sb.Append(" " + messageParser.ConvertOidToString(variable.Id) + "=" + MakeVariableString(variable, arg.Sender.Address));
            }

            return sb.ToString();
        }

        private void ExceptionRaised(object sender, ExceptionRaisedEventArgs e)
        {
            // Exceptions from the listener and the engine are logged here and not rethrown, so
            // receiving continues.
            logger.Info("Exception occurred: {0}", e.Exception);
        }

        public void Start()
        {
            // True after Stop, so a stopped server cannot be restarted without constructing a new
            // one.
            if (snmpEngine == null)
            {
                logger.Info("SNMPServer has failed to start.");
                return;
            }

            snmpEngine.Start();
            // Engine exceptions are routed to the same logging handler as listener exceptions.
            snmpEngine.ExceptionRaised += ExceptionRaised;
            logger.Info("SNMPServer has started.");
        }

        public void Stop()
        {
            // The null-conditional call lets Stop be called repeatedly or after a failed Start
            // without throwing.
            snmpEngine?.Stop();
            snmpEngine = null;
            logger.Info("SNMPServer has stopped.");
        }
    }
}
