/*
 * Turns an SnmpUser into SharpSnmpLib providers and registers them in a UserRegistry. The account
 * mode selects the authentication provider: the default one for NoAuthNoPriv, and MD5 or SHA1
 * otherwise. Only AuthPriv gets a DES or AES privacy provider built on that authentication
 * provider. The user is registered once without an engine ID when engineIds is empty, and once per
 * engine ID otherwise.
 */
namespace ALog.Domain.LogTargets.Syslog.Core
{
    using System;
    using Lextm.SharpSnmpLib;
    using Lextm.SharpSnmpLib.Security;

    /// <summary>
    /// Registers SNMPv3 users with the security providers their account mode asks for.
    /// </summary>
    internal static class SnmpUsersManager
    {
        public static void AddUser(UserRegistry registry, SnmpUser user, OctetString[] engineIds)
        {
            // AuthNoPriv and AuthPriv both build a real authentication provider from AuthType and
            // AuthPassphrase.
            IAuthenticationProvider auth = user.AccountMode == SnmpAccountMode.NoAuthNoPriv
                ? DefaultAuthenticationProvider.Instance
                : CreateAuthenticationProvider(user);
            // For non-AuthPriv modes the default privacy provider wraps auth, so AuthNoPriv still
            // authenticates without encrypting.
            IPrivacyProvider privacy = user.AccountMode == SnmpAccountMode.AuthPriv
                ? CreatePrivacyProvider(user, auth)
                : new DefaultPrivacyProvider(auth);

            OctetString userName = new OctetString(user.UserName);
            // A null engineIds throws NullReferenceException here. With an empty array the user is
            // registered under its name alone.
            if (engineIds.Length == 0)
            {
                registry.Add(userName, privacy);
                return;
            }

            // Every engine ID gets the same provider instance; e.g. two IDs mean two Add calls.
            foreach (var engineId in engineIds)
            {
                registry.Add(engineId, userName, privacy);
            }
        }

        private static IAuthenticationProvider CreateAuthenticationProvider(SnmpUser user)
        {
            // A null passphrase is treated as an empty string.
            OctetString phrase = new OctetString(user.AuthPassphrase ?? "");
            switch (user.AuthType)
            {
                case SnmpAuthType.MD5:
                    return new MD5AuthenticationProvider(phrase);
                case SnmpAuthType.SHA:
                    return new SHA1AuthenticationProvider(phrase);
                default:
                    // An AuthType value outside the defined members, such as a cast integer,
                    // throws ArgumentException.
                    throw new ArgumentException($"Unknown AuthType: {user.AuthType}");
            }
        }

        private static IPrivacyProvider CreatePrivacyProvider(SnmpUser user, IAuthenticationProvider auth)
        {
            OctetString phrase = new OctetString(user.PrivacyPassphrase ?? "");
            switch (user.PrivacyType)
            {
                case SnmpPrivacyType.DES:
                    return new DESPrivacyProvider(phrase, auth);
                case SnmpPrivacyType.AES:
                    return new AESPrivacyProvider(phrase, auth);
                default:
                    // A PrivacyType value outside DES and AES throws ArgumentException in the same
                    // way.
                    throw new ArgumentException($"Unknown PrivacyType: {user.PrivacyType}");
            }
        }
    }
}
