/*
 * Serializable records for directory users and group membership. AuditUserConfig carries one
 * user's directory attributes, each property tagged with the attribute name it pairs with. It can
 * be written both by data-contract serialization and by field-based [Serializable] formatters.
 * MemberInfo pairs an account name with a list of group ids and defines an equality that ignores
 * group order. NtAccountNameAndDisplayName is an immutable pair built on Tuple, and all three
 * types pass the account name through NormalizeNfkc, either on every read or once at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ALog.Domain.Common.User
{
    #region AuditUserConfig (감사담당자설정)
    /// <summary>
    /// Data-contract serialization writes only the [DataMember] properties through their getters.
    /// [Serializable] formatters instead copy the private fields, including _name and the backing
    /// fields of the auto-properties.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AuditUserConfig
    {
        /// <summary>
        /// Each ActiveDirectoryItem argument names the directory attribute paired with the property
        /// below it. DnsDomainName is the only data member without such a tag.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("objectsid")]
        public string Sid { get; set; }

        /// <summary>
        /// 상세 위치
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("distinguishedName")]
        public string Dn { get; set; }

        [DataMember]
        [ActiveDirectoryItem("displayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// 소속부서
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("department")]
        public string Department { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("mail")]
        public string Mail { get; set; }

        /// <summary>
        /// (설명)
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("description")]
        public string Description { get; set; }

        #region AD 속성

        /// <summary>
        /// Holds the account name exactly as assigned. Normalization happens only on read, so the
        /// stored text can differ from what the getter returns.
        /// </summary>
        private string _name;

        /// <summary>
        /// 이름
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("msDS-PrincipalName")]
        public string NtAccountName
        {
            // A null name stays null. The data-contract serializer reads through this getter, so
            // it writes the normalized form, while a field-based formatter stores _name
            // unnormalized.
            get => _name?.NormalizeNfkc();
            // The value is stored as given, with no normalization or null check.
            set => this._name = value;
        }

        /// <summary>
        /// DNS 도메인주소
        /// </summary>
        [DataMember]
        public string DnsDomainName { get; set; }

        /// <summary>
        /// Login ID (주 사용자 이름)
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("userPrincipalName")]
        public string UserPrincipalName { get; set; }

        /// <summary>
        /// 이름
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("sn")]
        public string Sn { get; set; }

        /// <summary>
        /// 이(First Name) givenName
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("givenName")]
        public string GivenName { get; set; }

        /// <summary>
        /// 이니셜 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("initials")]
        public string Initials { get; set; }

        /// <summary>
        /// 사무실 : 조직코드 유추
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("physicalDeliveryOfficeName")]
        public string PhysicalDeliveryOfficeName { get; set; }

        /// <summary>
        /// 전화번호
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("telephoneNumber")]
        public string TelephoneNumber { get; set; }

        /// <summary>
        /// 웹 페이지 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("wWWHomePage")]
        public string WwwHomePage { get; set; }

        /// <summary>
        /// 우편번호 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("postalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// 도/ 트 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("st")]
        public string St { get; set; }

        /// <summary>
        /// 시/ 군 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("l")]
        public string L { get; set; }

        /// <summary>
        /// 우편 사서함 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("postOfficeBox")]
        public string PostOfficeBox { get; set; }

        /// <summary>
        /// 거리 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("streetAddress")]
        public string StreetAddress { get; set; }

        /// <summary>
        /// 자택전화 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("homePhone")]
        public string HomePhone { get; set; }

        /// <summary>
        /// 통신 페이저 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("pager")]
        public string Pager { get; set; }

        /// <summary>
        /// 핸드폰 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// 팩스 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("facsimileTelephoneNumber")]
        public string FacsimileTelephoneNumber { get; set; }

        /// <summary>
        /// IP 폰 
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("ipPhone")]
        public string IpPhone { get; set; }

        /// <summary>
        /// 자유 형식 offic TEST
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("info")]
        public string Info { get; set; }

        /// <summary>
        /// 회사
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("company")]
        public string Company { get; set; }

        /// <summary>
        /// 직함
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("title")]
        public string Title { get; set; }

        /// <summary>
        /// 사용자의 비밀번호를 마지막으로 변경한 시간
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("PwdLastSet")]
        public long? PwdLastSet { get; set; }

        /// <summary>
        /// 사용자가 로그인한 도메인의 모든 도메인 컨트롤러에서 복제되지 않는 마지막 로그온 시간입니다. 로그온하여 서버에 인증한 경우에만 업데이트됩니다.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("LastLogon")]
        public long? LastLogon { get; set; }

        /// <summary>
        /// 이 값은 사용자가 로그인한 마지막 시간을 보여 줍니다. 더 정확한 정보를 위해 각 도메인의 모든 도메인 컨트롤러에 대해 lastLogon 특성의 값을 가져와야 합니다. 이 값은 NTLM 및 Kerberos 모두에 대해 업데이트됩니다.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("LastLogonTimeStamp")]
        public long? LastLogonTimeStamp { get; set; }

        /// <summary>
        /// 사용자 계정 상태는 UserAccountControl attribute을 사용하여 계산됩니다.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("userAccountControl")]
        public UserAccountControl? UserAccountControl { get; set; }

        /// <summary>
        /// Active Directory 개체에서 그것이 속한 범주를 정의하는 특성이 있습니다.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("ObjectCategory")]
        public string ObjectCategory { get; set; }

        /// <summary>
        /// 이 특성의 0이 아닌 값은 계정이 잠겼음을 나타냅니다. 하나의 DC에서 다른 DC로 시간이 복제되도록 잠금 특성의 로드는 lockoutTime에 의존합니다. 잠금 방식은 다음과 같습니다.현재 DC lockoutTime과 다른 DC lockoutTime이 도메인 PDC의 LOAD 잠금TIME INTERVAL(기본 15분) 내에 있는 경우 현재 lockoutTime이 다른 DC lockoutTime보다 낮지 않은 경우에만 LockOutBadCount 및 Lock out properly 특성이 현재 DC에서 다른 DC로 로드됩니다. . 파트너 DC가 PDC인 경우 LockOutTime이 높은 속성 값도 다른 DC로 로드됩니다. 그렇지 않으면 자리 표시자 로드의 낮은 잠금 시간이 이 특성의 0 이외의 값으로 채워지고 다른 파트너 DC(DC가 아닌 파트너 및 DC 자신)로 확산되며 높은 LockOutTime 값이 파트너 DC로 확산될 수 있습니다.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("LockOutTime")]
        public long? LockOutTime { get; set; }

        /// <summary>
        /// 사용자가 로그인할 수 있는 날짜를 지정합니다. 설정한 만료 일자가 되면 사용자는 암호를 변경하고 계정을 활성화해야 합니다. 기본 설정을 수락하는 경우 계정이 만료되지 않습니다.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("accountExpires")]
        public long? AccountExpires { get; set; }

        /// <summary>
        /// Creation and change times are typed as DateTime. PwdLastSet, LastLogon,
        /// LastLogonTimeStamp, LockOutTime and AccountExpires stay as raw long values and are not
        /// converted here.
        /// </summary>
        [DataMember]
        [ActiveDirectoryItem("whenCreated")]
        public DateTime? WhenCreated { get; set; }

        [DataMember]
        [ActiveDirectoryItem("whenChanged")]
        public DateTime? WhenChanged { get; set; }

        #endregion
    }
    #endregion

    #region MemberInfo (텍스트 파일에 저장할 그룹 정보)
    /// <summary>
    /// Unlike AuditUserConfig, this type has no [Serializable] attribute, so only data-contract
    /// serialization covers it.
    /// </summary>
    [DataContract]
    public class MemberInfo
    {
        /// <summary>
        /// May be null. Equality treats two null lists as equal, and a null list as different from
        /// any non-null one.
        /// </summary>
        [DataMember]
        public List<string> GroupIds { get; set; }

        /// <summary>
        /// Raw account name as assigned; the getter normalizes it on every read, as in
        /// AuditUserConfig.
        /// </summary>
        private string _ntAccountName;
        [DataMember]
        public string NtAccountName
        {
            get => _ntAccountName?.NormalizeNfkc();
            set => this._ntAccountName = value;
        }

        /// <summary>
        /// The as cast lets instances of derived types compare too. Null or any other type gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var info = obj as MemberInfo;
            if (info != null)
            {
                return Equals(info);
            }

            return false;
        }

        /// <summary>
        /// Both parts must match: the group ids through EqualsGroupIds, and the account names
        /// through EqualsCI.
        /// </summary>
        protected bool Equals(MemberInfo other)
        {
            return EqualsGroupIds(GroupIds, other.GroupIds) &&
                NtAccountName.EqualsCI(other.NtAccountName);
        }

        /// <summary>
        /// Compares the lists ignoring order: the counts must be equal, and both lists, once sorted,
        /// must hold the same items in the same sequence, so repeated ids count. For ["a","b"] and
        /// ["b","a"], both sort to ["a","b"], so they match. For ["a","b"] and ["b","c"], the sorted
        /// lists differ, so they differ.
        /// </summary>
        public static bool EqualsGroupIds(List<string> one, List<string> other)
        {
            if (one == null && other == null)
            {
                return true;
            }
            if (one == null || other == null)
            {
                return false;
            }

            return (one.Count == other.Count) &&
                one.OrderBy(x => x, StringComparer.Ordinal).SequenceEqual(other.OrderBy(x => x, StringComparer.Ordinal));
        }

        public override int GetHashCode()
        {
            // The hash uses only the lowercased account name, so group ids never affect it; a null
            // name hashes to 0.
            return NtAccountName?.ToLowerInvariant().GetHashCode() ?? 0;
        }
    }
    #endregion

    #region NtAccountNameAndDisplayName
    /// <summary>
    /// Inherits Tuple, so both values are fixed at construction. Equality and hashing come from
    /// Tuple's item-by-item comparison of the two strings.
    /// </summary>
    public class NtAccountNameAndDisplayName : Tuple<string, string>
    {
        /// <summary>
        /// The account name is normalized once here, before it is stored as Item1, so Tuple's
        /// comparison sees the normalized form. A null name stays null, and the display name is
        /// kept as given.
        /// </summary>
        public NtAccountNameAndDisplayName(string ntAccountName, string displayName)
            : base(ntAccountName?.NormalizeNfkc(), displayName)
        {
        }

        /// <summary>
        /// Named aliases over Item1 and Item2 of the tuple.
        /// </summary>
        public string NtAccountName => Item1;

        public string DisplayName => Item2;
    }
    #endregion
}
