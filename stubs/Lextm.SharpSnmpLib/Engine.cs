// Stand-in for the outside library's sample engine (namespace Samples.Engine; not served by any registry),
// written from the project's callers: the SNMPv3 identity of this engine (engine ID, boots, time), which a
// sender discovers before it sends an inform (RFC 3414 4).
using Lextm.SharpSnmpLib;
using System;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Samples.Engine
{
    public sealed class EngineClock
    {
        private readonly Stopwatch watch = Stopwatch.StartNew();

        public EngineClock()
        {
            // RFC 3411 SnmpEngineID: enterprise number with the high bit set, format 5 (octets), random octets.
            var id = new byte[13];
            new[] { (byte)0x80, (byte)0, (byte)0, (byte)0, (byte)5 }.CopyTo(id, 0);
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(id, 5, 8);
            }
            EngineId = new OctetString(id);
        }

        public OctetString EngineId { get; }
        public int EngineBoots => 1;
        public int EngineTime => (int)Math.Min(int.MaxValue, watch.Elapsed.TotalSeconds);
    }
}
