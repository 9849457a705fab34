/*
 * UserInfo holds a user's directory attributes, and most properties are tagged with an
 * ActiveDirectoryItem name. The static constructor reads those tags into a case-insensitive table
 * that maps each name to its property. The account and domain names are stored as given and passed
 * through NormalizeNfkc on every read. NtAccountName joins those two parts as "DOMAIN\account"
 * when read and splits them apart again when set. UserInfoSearcher loads every user once through a
 * unit of work, caches them by NtAccountName and answers lookups from that cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALog.Domain.Common.User
{
    [DataContract]
    public class UserInfo
    {
        [DataMember]
        [ActiveDirectoryItem("objectsid")]
        public string Sid { get; set; }

        [DataMember]
        [ActiveDirectoryItem("distinguishedName")]
        public string Dn { get; set; }

        [DataMember]
        [WorkTimeNameReplacementTarget]
        [ActiveDirectoryItem("displayName")]
        public string DisplayName { get; set; }

        [DataMember]
        [ActiveDirectoryItem("department")]
        public string Department { get; set; }

        [DataMember]
        [ActiveDirectoryItem("mail")]
        public string Mail { get; set; }

        [DataMember]
        [ActiveDirectoryItem("description")]
        public string Description { get; set; }

        private string _samAccountName;


        /// <summary>
        /// Excluded from serialization, so this value travels only inside NtAccountName, whose
        /// setter splits it back out on deserialization.
        /// </summary>
        [IgnoreDataMember]
        [WorkTimeNameReplacementTarget]
        [ActiveDirectoryItem("sAMAccountName")]
        public string SamAccountName
        {
            get
            {
                // Normalization happens on read, not on write, so the backing field keeps the raw
                // value and a null stays null.
                return _samAccountName?.NormalizeNfkc();
            }
            set { _samAccountName = value; }
        }

        private string _netBiosDomainName;

        [IgnoreDataMember]
        public string NetBiosDomainName
        {
            get
            {
                return _netBiosDomainName?.NormalizeNfkc();
            }
            set
            {
                _netBiosDomainName = value; 
            }
        }

        [DataMember]
        public string DnsDomainName { get; set; }

        [DataMember]
        [WorkTimeNameReplacementTarget]
        [ActiveDirectoryItem("userPrincipalName")]
        public string UserPrincipalName { get; set; }

        [DataMember]
        [ActiveDirectoryItem("msDS-PrincipalName")]
        public string NtAccountName
        {
            get
            {
                return string.IsNullOrEmpty(NetBiosDomainName) ? SamAccountName : NetBiosDomainName + "\\" + SamAccountName;
            }

            set
            {
                // Null or empty input clears both parts, so the getter then returns null.
                if (string.IsNullOrEmpty(value))
                {
                    SamAccountName = null;
                    NetBiosDomainName = null;
                }
                else
                {
                    if (value.Contains('\\') && !value.StartsWith(@"\") && !value.EndsWith(@"\"))
                    {
                        // Splits at the first backslash, so "A\b\c" gives domain "A" and account
                        // "b\c".
                        var segments = value.IndexOf('\\');
                        NetBiosDomainName = value.Substring(0, segments);
                        SamAccountName = value.Substring(segments + 1);
                    }
                    else
                    {
                        SamAccountName = value;
                        NetBiosDomainName = null;
                    }
                }
            }
        }

        [DataMember]
        [ActiveDirectoryItem("sn")]
        public string Sn { get; set; }

        [DataMember]
        [ActiveDirectoryItem("givenName")]
        public string GivenName { get; set; }

        [DataMember]
        [ActiveDirectoryItem("initials")]
        public string Initials { get; set; }

        [DataMember]
        [ActiveDirectoryItem("physicalDeliveryOfficeName")]
        public string PhysicalDeliveryOfficeName { get; set; }

        [DataMember]
        [ActiveDirectoryItem("telephoneNumber")]
        public string TelephoneNumber { get; set; }

        [DataMember]
        [ActiveDirectoryItem("wWWHomePage")]
        public string WwwHomePage { get; set; }

        [DataMember]
        [ActiveDirectoryItem("postalCode")]
        public string PostalCode { get; set; }

        [DataMember]
        [ActiveDirectoryItem("st")]
        public string St { get; set; }

        [DataMember]
        [ActiveDirectoryItem("l")]
        public string L { get; set; }

        [DataMember]
        [ActiveDirectoryItem("postOfficeBox")]
        public string PostOfficeBox { get; set; }

        [DataMember]
        [ActiveDirectoryItem("streetAddress")]
        public string StreetAddress { get; set; }

        [DataMember]
        [ActiveDirectoryItem("homePhone")]
        public string HomePhone { get; set; }

        [DataMember]
        [ActiveDirectoryItem("pager")]
        public string Pager { get; set; }

        [DataMember]
        [ActiveDirectoryItem("mobile")]
        public string Mobile { get; set; }

        [DataMember]
        [ActiveDirectoryItem("facsimileTelephoneNumber")]
        public string FacsimileTelephoneNumber { get; set; }

        [DataMember]
        [ActiveDirectoryItem("ipPhone")]
        public string IpPhone { get; set; }

        [DataMember]
        [ActiveDirectoryItem("info")]
        public string Info { get; set; }

        [DataMember]
        [ActiveDirectoryItem("company")]
        public string Company { get; set; }

        [DataMember]
        [ActiveDirectoryItem("title")]
        public string Title { get; set; }

        /// <summary>
        /// These timestamps are kept as plain long values; this class does no conversion to
        /// DateTime.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("PwdLastSet")]
        public long PwdLastSet { get; set; }

        [DataMember]
        [ActiveDirectoryItem("LastLogon")]
        public long LastLogon { get; set; }

        [DataMember]
        [ActiveDirectoryItem("LastLogonTimeStamp")]
        public long LastLogonTimeStamp { get; set; }

        [DataMember]
        [ActiveDirectoryItem("userAccountControl")]
        public UserAccountControl UserAccountControl { get; set; }

        [DataMember]
        [ActiveDirectoryItem("ObjectCategory")]
        public string ObjectCategory { get; set; }

        [DataMember]
        [ActiveDirectoryItem("LockOutTime")]
        public long LockOutTime { get; set; }

        [DataMember]
        [ActiveDirectoryItem("accountExpires")]
        public long AccountExpires { get; set; }

        [DataMember]
        [ActiveDirectoryItem("whenCreated")]
        public DateTime WhenCreated { get; set; }

        [DataMember]
        [ActiveDirectoryItem("whenChanged")]
        public DateTime WhenChanged { get; set; }

        [IgnoreDataMember]
        public byte[] ThumbnailPhoto { get; set; }


        /// <summary>
        /// Runs once, before the type is first used, and scans every public property for an
        /// ActiveDirectoryItem tag. Add throws if two properties carry the same name ignoring case,
        /// and that would make the type fail to initialize.
        /// </summary>
        static UserInfo()
        {
            AttributeNameTable =
                new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var prop in typeof(UserInfo).GetProperties())
            {
                if (Attribute.GetCustomAttribute(prop, typeof(ActiveDirectoryItemAttribute)) is ActiveDirectoryItemAttribute
                    attr)
                {
                    AttributeNameTable.Add(attr.Name, prop);
                }
            }
        }

        /// <summary>
        /// The field has no initializer, so its place after the static constructor does not matter;
        /// the constructor assigns it.
        /// </summary>
        private static readonly Dictionary<string, PropertyInfo> AttributeNameTable;
    }

    /// <summary>
    /// A marker with no members, applied here to DisplayName, SamAccountName and UserPrincipalName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class WorkTimeNameReplacementTargetAttribute : Attribute
    {
    }

    /// <summary>
    /// Looks up users by NT account name against an in-memory copy of every user, which is loaded
    /// on the first lookup.
    /// </summary>
    public class UserInfoSearcher
    {
        private IUnitOfWorkFactory UowFactory { get; }

        readonly object _lockObject = new object();

        public UserInfoSearcher(IUnitOfWorkFactory uowFactory)
        {
            UowFactory = uowFactory;
        }

        /// <summary>
        /// With this constructor UowFactory stays null, so Find returns null for every name.
        /// </summary>
        public UserInfoSearcher()
        {
        }

        private Dictionary<string, UserInfo> Cache { get; set; }

        public UserInfo Find(string userName)
        {
            if (UowFactory == null)
            {
                return null;
            }

            // After the first successful load, this class never reloads or refreshes the cache.
            if (Cache == null)
            {
                lock (_lockObject)
                {
                    using (var uow = UowFactory.Create(IsolationLevel.ReadCommitted))
                    {
                        var repo = uow.GetRepository<IUserInfoRepository>();
                        // The keys come from the NtAccountName getter, which already normalizes
                        // its parts, and lookups normalize the search name too, so both sides
                        // compare alike ignoring case. ToDictionary throws if two users share a
                        // key or a key is null.
                        Cache = repo.FindAllUsers().ToDictionary(u => u.NtAccountName, u => u, StringComparer.OrdinalIgnoreCase);
                    }
                }
            }

            lock (_lockObject)
            {
                // A name that is not in the cache gives null rather than an exception.
                return Cache.TryGetValue(userName.NormalizeNfkc(), out var userInfo) ? userInfo : null;
            }
        }
    }
}
