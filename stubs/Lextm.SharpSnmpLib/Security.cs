// Stand-in for the outside library Lextm.SharpSnmpLib (not served by any registry), written from the
// project's callers: SNMPv3 user-based security (RFC 3414 USM: HMAC-96 digests, DES-CBC and RFC 3826 AES-CFB
// privacy) on .NET's own cryptography.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;

namespace Lextm.SharpSnmpLib.Security
{
    public interface IAuthenticationProvider
    {
        /// <summary>The 12-byte digest of the whole message (whose digest field holds zeros).</summary>
        byte[] ComputeHash(byte[] message, OctetString engineId);

        /// <summary>The pass phrase turned into a key localized to the engine (RFC 3414 A.2).</summary>
        byte[] PasswordToKey(byte[] password, byte[] engineId);
    }

    /// <summary>noAuth: no digest.</summary>
    public sealed class DefaultAuthenticationProvider : IAuthenticationProvider
    {
        public static readonly DefaultAuthenticationProvider Instance = new DefaultAuthenticationProvider();
        private DefaultAuthenticationProvider() { }
        public byte[] ComputeHash(byte[] message, OctetString engineId) => new byte[0];
        public byte[] PasswordToKey(byte[] password, byte[] engineId) => new byte[0];
    }

    /// <summary>HMAC-MD5-96 and HMAC-SHA-96.</summary>
    public abstract class HmacAuthenticationProvider : IAuthenticationProvider
    {
        private readonly byte[] phrase;
        private readonly ConcurrentDictionary<string, byte[]> keys = new ConcurrentDictionary<string, byte[]>();

        protected HmacAuthenticationProvider(OctetString phrase)
        {
            this.phrase = phrase.GetRaw();
            if (this.phrase.Length < 8) throw new ArgumentException("a pass phrase has at least 8 characters");
        }

        protected abstract HashAlgorithm CreateHash();
        protected abstract HMAC CreateHmac(byte[] key);

        public byte[] PasswordToKey(byte[] password, byte[] engineId)
        {
            using (HashAlgorithm hash = CreateHash())
            {
                var expanded = new byte[1048576];
                for (int i = 0; i < expanded.Length; i++) expanded[i] = password[i % password.Length];
                byte[] ku = hash.ComputeHash(expanded);
                return hash.ComputeHash(ku.Concat(engineId).Concat(ku).ToArray());
            }
        }

        public byte[] ComputeHash(byte[] message, OctetString engineId)
        {
            byte[] key = keys.GetOrAdd(BitConverter.ToString(engineId.GetRaw()), _ => PasswordToKey(phrase, engineId.GetRaw()));
            using (HMAC hmac = CreateHmac(key))
            {
                return hmac.ComputeHash(message).Take(12).ToArray();
            }
        }
    }

    public sealed class MD5AuthenticationProvider : HmacAuthenticationProvider
    {
        public MD5AuthenticationProvider(OctetString phrase) : base(phrase) { }
        protected override HashAlgorithm CreateHash() => MD5.Create();
        protected override HMAC CreateHmac(byte[] key) => new HMACMD5(key);
    }

    public sealed class SHA1AuthenticationProvider : HmacAuthenticationProvider
    {
        public SHA1AuthenticationProvider(OctetString phrase) : base(phrase) { }
        protected override HashAlgorithm CreateHash() => SHA1.Create();
        protected override HMAC CreateHmac(byte[] key) => new HMACSHA1(key);
    }

    public interface IPrivacyProvider
    {
        IAuthenticationProvider AuthenticationProvider { get; }

        /// <summary>The plain scoped PDU of msgData (an encrypted one when privacy is on).</summary>
        byte[] Decrypt(byte[] data, OctetString engineId, int engineBoots, int engineTime, byte[] privacyParameters);

        /// <summary>msgData content for an outgoing scoped PDU; sets the privacy parameters (the salt).</summary>
        byte[] Encrypt(byte[] scopedPdu, OctetString engineId, int engineBoots, int engineTime, out byte[] privacyParameters);
    }

    /// <summary>noPriv.</summary>
    public sealed class DefaultPrivacyProvider : IPrivacyProvider
    {
        public DefaultPrivacyProvider(IAuthenticationProvider auth) { AuthenticationProvider = auth; }
        public IAuthenticationProvider AuthenticationProvider { get; }
        public byte[] Decrypt(byte[] data, OctetString engineId, int engineBoots, int engineTime, byte[] privacyParameters) => data;

        public byte[] Encrypt(byte[] scopedPdu, OctetString engineId, int engineBoots, int engineTime, out byte[] privacyParameters)
        {
            privacyParameters = new byte[0];
            return scopedPdu;
        }
    }

    public abstract class CipherPrivacyProvider : IPrivacyProvider
    {
        private static long salt = DateTime.UtcNow.Ticks;
        private readonly byte[] phrase;
        private readonly ConcurrentDictionary<string, byte[]> keys = new ConcurrentDictionary<string, byte[]>();

        protected CipherPrivacyProvider(OctetString phrase, IAuthenticationProvider auth)
        {
            if (auth is DefaultAuthenticationProvider) throw new ArgumentException("privacy needs authentication");
            this.phrase = phrase.GetRaw();
            if (this.phrase.Length < 8) throw new ArgumentException("a pass phrase has at least 8 characters");
            AuthenticationProvider = auth;
        }

        public IAuthenticationProvider AuthenticationProvider { get; }

        protected byte[] Key(OctetString engineId) =>
            keys.GetOrAdd(BitConverter.ToString(engineId.GetRaw()), _ => AuthenticationProvider.PasswordToKey(phrase, engineId.GetRaw()));

        protected static byte[] NextSalt() => BitConverter.GetBytes(Interlocked.Increment(ref salt)).Reverse().ToArray();

        protected static byte[] BigEndian(int value) => BitConverter.GetBytes(value).Reverse().ToArray();

        public abstract byte[] Decrypt(byte[] data, OctetString engineId, int engineBoots, int engineTime, byte[] privacyParameters);
        public abstract byte[] Encrypt(byte[] scopedPdu, OctetString engineId, int engineBoots, int engineTime, out byte[] privacyParameters);
    }

    /// <summary>CBC-DES (RFC 3414 8).</summary>
    public sealed class DESPrivacyProvider : CipherPrivacyProvider
    {
        public DESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) : base(phrase, auth) { }

        private byte[] Run(bool encrypt, byte[] data, OctetString engineId, byte[] salt)
        {
            if (salt.Length != 8) throw new SnmpException("DES privacy parameters must be 8 bytes");
            if (data.Length % 8 != 0) throw new SnmpException("DES data length must be a multiple of 8");
            byte[] key = Key(engineId);
            byte[] iv = key.Skip(8).Take(8).Select((b, i) => (byte)(b ^ salt[i])).ToArray();
            using (var des = DES.Create())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.None;
                using (ICryptoTransform t = encrypt ? des.CreateEncryptor(key.Take(8).ToArray(), iv) : des.CreateDecryptor(key.Take(8).ToArray(), iv))
                {
                    return t.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        public override byte[] Decrypt(byte[] data, OctetString engineId, int engineBoots, int engineTime, byte[] privacyParameters) =>
            Run(false, data, engineId, privacyParameters);

        public override byte[] Encrypt(byte[] scopedPdu, OctetString engineId, int engineBoots, int engineTime, out byte[] privacyParameters)
        {
            privacyParameters = BigEndian(engineBoots).Concat(NextSalt().Skip(4)).ToArray();
            byte[] padded = scopedPdu.Concat(new byte[(8 - scopedPdu.Length % 8) % 8]).ToArray();
            return Run(true, padded, engineId, privacyParameters);
        }
    }

    /// <summary>CFB128-AES-128 (RFC 3826).</summary>
    public sealed class AESPrivacyProvider : CipherPrivacyProvider
    {
        public AESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) : base(phrase, auth) { }

        private byte[] Run(bool encrypt, byte[] data, OctetString engineId, int boots, int time, byte[] salt)
        {
            if (salt.Length != 8) throw new SnmpException("AES privacy parameters must be 8 bytes");
            byte[] feedback = BigEndian(boots).Concat(BigEndian(time)).Concat(salt).ToArray();
            var result = new byte[data.Length];
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform ecb = aes.CreateEncryptor(Key(engineId).Take(16).ToArray(), new byte[16]))
                {
                    var stream = new byte[16];
                    for (int i = 0; i < data.Length; i += 16)
                    {
                        ecb.TransformBlock(feedback, 0, 16, stream, 0);
                        int n = Math.Min(16, data.Length - i);
                        for (int j = 0; j < n; j++) result[i + j] = (byte)(data[i + j] ^ stream[j]);
                        feedback = (encrypt ? result : data).Skip(i).Take(16).ToArray();
                    }
                }
            }
            return result;
        }

        public override byte[] Decrypt(byte[] data, OctetString engineId, int engineBoots, int engineTime, byte[] privacyParameters) =>
            Run(false, data, engineId, engineBoots, engineTime, privacyParameters);

        public override byte[] Encrypt(byte[] scopedPdu, OctetString engineId, int engineBoots, int engineTime, out byte[] privacyParameters)
        {
            privacyParameters = NextSalt();
            return Run(true, scopedPdu, engineId, engineBoots, engineTime, privacyParameters);
        }
    }

    /// <summary>The USM users: by user name, for given engine IDs or (without one) for any engine.</summary>
    public sealed class UserRegistry
    {
        private readonly Dictionary<string, IPrivacyProvider> users = new Dictionary<string, IPrivacyProvider>();

        public int Count
        {
            get { lock (users) return users.Count; }
        }

        public void Add(OctetString userName, IPrivacyProvider privacy) => Add(null, userName, privacy);

        public void Add(OctetString engineId, OctetString userName, IPrivacyProvider privacy)
        {
            lock (users) users[KeyOf(engineId, userName)] = privacy;
        }

        public IPrivacyProvider Find(OctetString engineId, OctetString userName)
        {
            lock (users)
            {
                return users.TryGetValue(KeyOf(engineId, userName), out IPrivacyProvider p) || users.TryGetValue(KeyOf(null, userName), out p) ? p : null;
            }
        }

        private static string KeyOf(OctetString engineId, OctetString userName) =>
            (engineId == null ? "*" : BitConverter.ToString(engineId.GetRaw())) + "|" + BitConverter.ToString(userName.GetRaw());
    }
}
