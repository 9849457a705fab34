/*
 * Checks identifier tokens against naming rules and adds one WrongIdentifierName warning through
 * the parser for each failure. It also changes the case of identifier strings. Verify runs its
 * checks in a fixed order and stops at the first failure. The length check and the double-hyphen
 * check run only when the strict flag is true; that flag is read once from application settings
 * and cached in _bootStrict. Lift and Lower both use GetNonUnderscoreIndex to skip leading
 * underscores before changing the case of one character.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    using System;
    using System.Configuration;
    using System.Globalization;
    using System.Linq;
    using Lextm.SharpSnmpPro.Mib.Validation;
    using 핓;
    
    static class IdentifierNameExtensions
    {
        /// <summary>
        /// Null until IsStrict first succeeds. After that it holds the cached flag, so later
        /// changes to the configuration are not picked up.
        /// </summary>
        private static bool? _bootStrict;
        
        /// <summary>
        /// Returns false at the first rule that fails, after adding exactly one warning that
        /// carries the token and parser.픻(). Returns true only when every rule passes.
        /// </summary>
        internal static bool Verify(this 핇 token, 핬 parser)
        {
            string name = token.핓();
            if (IsStrict())
            {
                if (name.Length < 1 || name.Length > 64)
                {
                    parser.햇().AddWarning(WarningCategory.WrongIdentifierName, Strings.WrongIdentifierLength + token.핓(),
                        token, parser.픻());
                    return false;
                }
            }

            // Rejects names whose first character is not a letter, such as ones starting with a
            // digit or an underscore.
            if (!char.IsLetter(name[0]))
            {
                parser.햇().AddWarning(WarningCategory.WrongIdentifierName, Strings.WrongIdentifierFormat + token.핓(),
                    token, parser.픻());
                return false;
            }

            // This runs after the first-letter rule, so a name that breaks both rules gets only
            // the format warning.
            if (name.EndsWith(Strings.Separator, StringComparison.Ordinal))
            {
                parser.햇().AddWarning(WarningCategory.WrongIdentifierName, Strings.WrongIdentifierEnding + token.핓(),
                    token, parser.픻());
                return false;
            }

            if (name.Contains(Strings.Underscore))
            {
                parser.햇().AddWarning(WarningCategory.WrongIdentifierName, Strings.WrongIdentifierContent + token.핓(),
                    token, parser.픻());
                return false;
            }

            if (IsStrict() && name.Contains(Strings.DoubleHyphen))
            {
                parser.햇().AddWarning(WarningCategory.WrongIdentifierName, Strings.WrongIdentifierHyphen + token.핓(),
                    token, parser.픻());
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Only a null cache triggers a read. A missing setting gives false. A value that
        /// Convert.ToBoolean cannot parse throws FormatException and leaves the cache null, so the
        /// next call reads the setting again.
        /// </summary>
        private static bool IsStrict()
        {
            if (!_bootStrict.HasValue)
            {
                var value = ConfigurationManager.AppSettings[Strings.StrictSetting];
                _bootStrict = value != null && Convert.ToBoolean(value.ToString(), CultureInfo.InvariantCulture);
            }
            
            return _bootStrict.Value;
        }

        /// <summary>
        /// True for a null or empty name and for a name with no lowercase letter: "ABC1" and "123"
        /// give true, while "Abc" gives false.
        /// </summary>
        internal static bool IsNumber(this 핇 token)
        {
            var name = token.핓();
            return string.IsNullOrEmpty(name) || name.All(c => !char.IsLower(c));
        }

        /// <summary>
        /// True for a null or empty name, so both this and IsGreater return true for an empty name.
        /// </summary>
        internal static bool IsLess(this 핇 token)
        {
            var name = token.핓();
            return string.IsNullOrEmpty(name) || char.IsUpper(name[0]);
        }

        /// <summary>
        /// Leading underscores are dropped, because Substring starts after the index found: "__ab"
        /// becomes "Ab". A name made only of underscores, such as "___", comes back unchanged.
        /// </summary>
        internal static string Lift(this string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return string.Empty;
            }

            if (token.Length == 1)
            {
                return token.ToUpperInvariant();
            }

            var start = GetNonUnderscoreIndex(token);
            return char.ToUpperInvariant(token[start]) + token.Substring(start + 1);
        }

        internal static bool IsGreater(this 핇 token)
        {
            var name = token.핓();
            return string.IsNullOrEmpty(name) || char.IsLower(name[0]);
        }

        /// <summary>
        /// Works like Lift with lowercase instead, so "__Ab" becomes "ab".
        /// </summary>
        internal static string Lower(this string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                return string.Empty;
            }

            if (token.Length == 1)
            {
                return token.ToLowerInvariant();
            }

            var start = GetNonUnderscoreIndex(token);
            return char.ToLowerInvariant(token[start]) + token.Substring(start + 1);
        }

        /// <summary>
        /// Returns 0 when the name is all underscores, which makes callers keep the whole string.
        /// For example, "_x" gives 1 and "___" gives 0.
        /// </summary>
        private static int GetNonUnderscoreIndex(string name)
        {
            var start = 0;
            while (start < name.Length)
            {
                if (name[start] != '_')
                {
                    break;
                }

                start++;
            }

            return start == name.Length ? 0 : start;
        }
    }
}
