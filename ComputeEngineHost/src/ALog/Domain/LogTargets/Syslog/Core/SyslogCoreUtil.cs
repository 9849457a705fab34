/*
 * Shared helpers for parsing ASCII digits in frame headers and for choosing the local IPv4 address
 * a listener binds to.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal static class SyslogCoreUtil
    {
        internal static bool IsAsciiDigit(int hex)
        {
            return ('0' <= hex && hex <= '9');
        }

        internal static bool IsAsciiDigit(byte hex)
        {
            return ('0' <= hex && hex <= '9');
        }

        /// <summary>
        /// Only meaningful after IsAsciiDigit: '7' (55) minus '0' (48) gives 7.
        /// </summary>
        internal static int ConvertAsciiToInt(int hex)
        {
            return hex - '0';
        }

        internal static int ConvertAsciiToInt(byte hex)
        {
            return hex - '0';
        }

        internal readonly static string DefaultHost = "*";

        /// <summary>
        /// "*" maps to IPAddress.Any. Any other name is resolved through DNS, and the first IPv4
        /// address not starting with 169.254. is returned; ArgumentException is thrown if none
        /// remains.
        /// </summary>
        internal static IPAddress GetPrimalIpAddress(string hostName)
        {
            if (hostName == DefaultHost)
            {
                return IPAddress.Any;
            }
            // Find address from given hostName.
            var defaultV4Address = Dns.GetHostAddresses(hostName)
                .Where(item => item.AddressFamily == AddressFamily.InterNetwork && !IsLinkLocalAddress(item.ToString()))
                .FirstOrDefault();

            if (defaultV4Address == null)
            {
                throw new ArgumentException($"No binding address was found. [Host:{hostName}]");
            }
            return defaultV4Address;
        }

        private static bool IsLinkLocalAddress(string ipAddr)
        {
            return ipAddr.StartsWith("169.254.");
        }
    }
}
