using System;
using System.Runtime.Serialization;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    /// <summary>
    /// アカウント情報
    /// </summary>
    [Serializable]
    [DataContract]
    public class Account
    {
        /// <summary>
        /// Backing store for LoginId; the constructor also writes it only through the setter, so
        /// the domain and user parts stay in step with it.
        /// </summary>
        [IgnoreDataMember]
        private string loginID;
        public Account()
        {
        }
        /// <summary>
        /// Goes through the properties, so the ID is parsed and the password encrypted during
        /// construction.
        /// </summary>
        public Account(string loginID, string password)
        {
            this.LoginId = loginID;
            this.Password = password;
        }

        /// <summary>
        /// ログインID
        /// ドメインユーザ：が使われるため、はじめからnullを登録しておく
        /// </summary>
        [DataMember]
        [TextOptionSchema(Label = AppTextID.ユーザー名, Constraint = OptionConstraintType.RequiredShortText)]
        public string LoginId
        {
            get { return this.loginID; }
            set
            {
                this.loginID = value;

                string d;
                string u;
                ParseLoginId(loginID, out d, out u);

                this.AccountDomainName = d;
                this.AccountUserName = u;
            }
        }

        [IgnoreDataMember, XmlIgnore]
        public string AccountDomainUserName
        {
            get
            {
                var domName = string.IsNullOrEmpty(AccountDomainName) ? "." : AccountDomainName;
                return string.Format(@"{0}\{1}", domName, AccountUserName);
            }
        }

        /// <summary>
        /// ドメイン名を補完する（自身のサーバコンピュータ名）
        /// NTLM認証用
        /// </summary>
        [IgnoreDataMember, XmlIgnore]
        public string AccountDomainUserNameEx
        {
            get
            {
                var domName = string.IsNullOrEmpty(AccountDomainName) ? System.Environment.MachineName : AccountDomainName;
                return string.Format(@"{0}\{1}", domName, AccountUserName);
            }
        }


        [IgnoreDataMember, XmlIgnore]
        public string AccountDomainName { get; private set; }

        [IgnoreDataMember, XmlIgnore]
        public string AccountUserName { get; private set; }

        /// <summary>
        /// @に代表されるドメイン情報, \にドメイン情報があれば、分離し、ドメイン名とユーザ名を設定する。
        /// </summary>
        private void ParseLoginId(string name, out string userDomainName, out string userName)
        {
            //\と@がそれぞれ1, 0個　であればどちらか一方のみドメイン名が存在する
            int existBackslash = CountChar(name, '\\');
            int existAt = CountChar(name, '@');

            if (existBackslash == 0 && existAt == 1)
            {
                //@が存在
                var regex = new Regex(@"^(?<u>.*?)@(?<d>.*?)$");
                // The lazy user group stops at the only "@", so the text before it is the user and
                // the text after it is the domain.
                var m = regex.Match(name);
                userDomainName = m.Groups["d"].Value;
                userName = m.Groups["u"].Value;
            }
            else if (existBackslash == 1 && existAt == 0)
            {
                //\が存在
                var regex = new Regex(@"^(?<d>.*?)\\(?<u>.*?)$");
                var m = regex.Match(name);
                userDomainName = m.Groups["d"].Value;
                userName = m.Groups["u"].Value;
            }
            else
            {
                userDomainName = null;
                userName = name;
            }
        }


        /// <summary>
        /// パスワード
        /// </summary>
        [IgnoreDataMember, XmlIgnore]
        [TextOptionSchema(Label = AppTextID.パスワード, Flags = OptionFlags.HideChars, Constraint = OptionConstraintType.RequiredShortText)]
        public string Password
        {
            // Decrypt runs on every read and Encrypt on every write; no field in this class holds
            // the plaintext.
            get { return EncryptUtil.Decrypt(PasswordEncrypted); }
            set { PasswordEncrypted = EncryptUtil.Encrypt(value); }
        }

        /// <summary>
        /// 暗号化したパスワード（WCFでは暗号化したものを送用するため）
        /// </summary>
        [DataMember]
        public string PasswordEncrypted { get; set; }



        /// <summary>
        /// Reading Password runs EncryptUtil.Decrypt on PasswordEncrypted as part of this check.
        /// </summary>
        public bool HasValue()
        {
            return (this.LoginId != null && this.Password != null);
        }

        /// <summary>
        /// ログインIDを返す
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return LoginId;
        }

        /// <summary>
        /// Counts how much shorter the text gets when c is removed, so "a@b@c" with "@" gives 5 - 3
        /// = 2; null or empty text counts as 0.
        /// </summary>
        int CountChar(string s, char c)
        {
            if (string.IsNullOrEmpty(s)) { return 0; }
            return s.Length - s.Replace(c.ToString(), "").Length;
        }

    }
}
