/*
 * Maps IP addresses to text encodings and falls back to a default encoding for any address not
 * registered. The constructor resolves the default encoding name once. SetAgentsEncoding then
 * takes either an IP literal or a host name, resolves host names through DNS, and registers each
 * resulting address with the requested encoding. GetEncoding looks an address up and returns the
 * fallback when the address is missing. The first registration of an address wins, and later ones
 * are logged and ignored.
 */
namespace ALog.Domain.LogTargets.Syslog.Core
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using ALog.Domain.Common;
    using System.Text;

    public class SnmpEncodingManager
    {
        private readonly IInternalLog logger;
        /// <summary>
        /// Set only by SetDefaultEncodingByName and never left null, because an invalid name is
        /// replaced by DEFAULT_ENCODING.
        /// </summary>
        private Encoding fallbackEncoding;
        private readonly Dictionary<IPAddress, Encoding> encodingTable;
        /// <summary>
        /// Used in two cases: for null or empty names in ToEncoding, and as the replacement when
        /// the configured default name is unknown.
        /// </summary>
        private readonly Encoding DEFAULT_ENCODING = Encoding.UTF8;

        public SnmpEncodingManager(
            string defaultEncodingName,
            IInternalLog logger = null)
        {
            this.logger = logger ?? new NullLog();
            this.encodingTable = new Dictionary<IPAddress, Encoding>();
            SetDefaultEncodingByName(defaultEncodingName);
        }

        private void SetDefaultEncodingByName(string defaultEncodingName)
        {
            // ToEncoding returns UTF-8 for a null or empty name and null for a name the framework
            // rejects; only the null result triggers the replacement below.
            this.fallbackEncoding = ToEncoding(defaultEncodingName);

            if (fallbackEncoding == null)
            {
                logger.Info($"SnmpEncodingManager specified default encoding is invalid. [Name:{defaultEncodingName}][Fallback:{DEFAULT_ENCODING.EncodingName}]");
                fallbackEncoding = DEFAULT_ENCODING;

            }
            logger.Info($"SnmpEncodingManager set default encoding [Encoding:{fallbackEncoding?.EncodingName}]");
        }

        public bool SetAgentsEncoding(string targetHost, string targetEncodingName)
        {
            IPHostEntry result;
            IPAddress ipAddress;

            try
            {
                if (IPAddress.TryParse(targetHost, out ipAddress))
                {
                    result = new IPHostEntry() { AddressList = new IPAddress[0] };
                }
                else
                {
                    // For a host name the parsed address is cleared, so only the DNS results are
                    // registered; any resolution exception, including one for a null host, returns
                    // false and leaves the table unchanged.
                    ipAddress = null;
                    result = Dns.GetHostEntry(targetHost);
                }
            }
            catch (Exception)
            {
                this.logger.Info($"SnmpEncodingManager could not resolve host/ip address. Skipped. [Host:{targetHost}]");
                return false;
            }

            this.logger.Info($"SnmpEncodingManager resolve host/ip address. [Host:{targetHost}]");

            // An unusable encoding name does not fail the call, but an empty one yields UTF-8 and
            // not the fallback: with a default of "shift_jis" and a target of "", the host gets
            // UTF-8.
            var localTargetEncoding = ToEncoding(targetEncodingName);
            if (localTargetEncoding == null)
            {
                logger.Info($"SnmpEncodingManager specified target encoding is invalid. Target encoding is fallback. [Name:{ targetEncodingName}][Fallback:{fallbackEncoding.EncodingName}]");
                localTargetEncoding = fallbackEncoding;

            }

            if (ipAddress != null)
            {
                this.AddNewIPEntry(ipAddress, localTargetEncoding);
            }

            foreach (var address in result.AddressList)
            {
                this.AddNewIPEntry(address, localTargetEncoding);
            }

            // True means only that the host resolved; it is returned even when every address was
            // already registered and nothing was added.
            return true;
        }

        private void AddNewIPEntry(IPAddress ip, Encoding localTargetEncoding)
        {
            // First registration wins: if two host names resolve to the same address, the address
            // keeps the encoding of whichever was set first.
            if (this.encodingTable.TryGetValue(ip, out var dup))
            {
                this.logger.Info($"SnmpEncodingManager founds duplicated IpAddress. Skipped. [Ip:{ip}][OriginalEncoding:{dup.EncodingName}]");
                return;
            }

            this.encodingTable.Add(ip, localTargetEncoding);
            logger.Info($"SnmpEncodingManager add SNMP encoding entry [Ip:{ip}][Encoding:{localTargetEncoding?.EncodingName}]");
        }

        /// <summary>
        /// A null address makes Dictionary.TryGetValue throw ArgumentNullException; an unregistered
        /// address gets the fallback.
        /// </summary>
        public Encoding GetEncoding(IPAddress targetIp)
        {
            if (this.encodingTable.TryGetValue(targetIp, out var ret))
            {
                return ret ?? this.fallbackEncoding;
            }

            return this.fallbackEncoding;
        }

        private Encoding ToEncoding(string enc)
        {
            if (string.IsNullOrEmpty(enc))
            {
                return DEFAULT_ENCODING;
            }

            try
            {
                // Unknown names make Encoding.GetEncoding throw ArgumentException, which is turned
                // into null so that callers can pick a replacement.
                return Encoding.GetEncoding(enc);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
