/*
 * Holds the settings for one log collection target and derives from them the connection and task
 * name that collection uses. SetDefaultValues runs from the constructor and also, through
 * OnDeserializing, before a data contract reader fills members, so members missing from stored
 * data keep their defaults. Common settings live in typed properties. Settings of derived target
 * types travel as Option entries: ToBaseObject collects them into Options through
 * OptionSerializer, and ToDerivedObject rebuilds the requested subtype from them. A property added
 * here must also be defaulted in SetDefaultValues and copied in both conversion methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Common;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.LogTargets
{
    [Serializable]
    [DataContract]
    public class LogTargetConfig
    {
        /// <summary>
        /// Used by both SetDefaultValues and the DefaultValue attribute on Managed, so the two
        /// agree on true.
        /// </summary>
        private const bool ManagedDefaultValue = true;
        /// <summary>
        /// Public instance members declared on the reflected type itself, leaving out inherited
        /// ones; passed to OptionSerializer in ToString and in both conversions.
        /// </summary>
        private readonly BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
        public LogTargetConfig()
        {
            this.SetDefaultValues();
        }

        /// <summary>
        /// The optional StreamingContext lets the constructor call this with no argument while
        /// keeping the signature OnDeserializing requires. Data contract deserialization skips
        /// constructors, so this call is what creates the lists and nested objects for deserialized
        /// instances.
        /// </summary>
        [OnDeserializing]
        void SetDefaultValues(StreamingContext context = new StreamingContext())
        {
            this.NameCollection = new List<string>();
            this.ExecAccount = new ALogAccount();
            this.RawLogDestination = new ManagerServerTransferConfigManager();
            this.Options = new List<Option>();
            Managed = ManagedDefaultValue;
            RemainStorageCheck = StorageCheckConfig.Default;
            // 100L * 1024 and 200L * 1024 are evaluated as long, giving 102400 and 204800.
            UsedStorageCheck = new StorageCheckConfig(100L * 1024, 200L * 1024);
            this.EncodeType = EncodeType.Zip;
            // Must match the DefaultValue attribute on ChunkSize, just as Zip above must match the
            // one on EncodeType.
            this.ChunkSize = 128000;
            this.NeedCheckAuditSetting = false;
        }

        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "DisplayName")]
        public string Name { get; set; }

        [DataMember(Name = "DisplayNameList")]
        [XmlIgnore]
        public List<string> NameCollection { get; set; }

        /// <summary>
        /// Returns 1 when NameCollection is null and its Count otherwise, so an empty list gives 0
        /// rather than 1.
        /// </summary>
        public int GetCountToAdd()
        {
            return this.NameCollection == null ? 1 : this.NameCollection.Count;
        }

        [DataMember(Name = "ConnectName")]
        public string ConnectName { get; set; }

        /// <summary>
        /// ConnectName upper-cased with the invariant culture, e.g. "srv01" becomes "SRV01", giving
        /// a form that does not depend on case or the current culture. ConnectName must be non-null
        /// or this getter throws.
        /// </summary>
        [XmlIgnore]
        public string DistinguishedConnectName
        {
            get
            {
                return this.ConnectName.ToUpperInvariant();
            }
        }

        [DataMember(Name = "LogicalName")]
        public string LogicalName { get; set; }

        /// <summary>
        /// The base version returns ConnectName unchanged and derived types may override it. It is
        /// written by neither serializer.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public virtual string DistinguishedName
        {
            get { return this.ConnectName; }
        }

        [DataMember(Name = "ServerType")]
        public TargetServerType ServerType { get; set; }

        /// <summary>
        /// The empty private setter lets the data contract serializer accept the member, because it
        /// needs a set accessor to read a member back. Any incoming value is dropped, and the
        /// getter always derives the name from ServerType.
        /// </summary>
        [DataMember(Name = "ProductName")]
        [XmlIgnore]
        public string ServerTypeName
        {
            get { return this.ServerType.ToShortProductName(); }
            private set { }
        }

        [IgnoreDataMember]
        public CollectionType CollectionType { get; set; }

        [DataMember]
        [DefaultValue(ManagedDefaultValue)]
        public bool Managed { get; set; }

        /// <summary>
        /// Maps CollectionType to "Agent", "Agent Less" or "Undefined" and back. The setter
        /// compares exactly, so any other string becomes Undefined, including null or a differently
        /// spaced value such as "AgentLess".
        /// </summary>
        [DataMember(Name = "UsesAgentType")]
        [XmlIgnore]
        public string CollectionTypeString
        {
            get
            {
                if (this.CollectionType == CollectionType.Agent)
                    return "Agent";
                else if (this.CollectionType == CollectionType.Agentless)
                    return "Agent Less";
                else
                    return "Undefined";
            }
            set
            {
                if (value == "Agent")
                    this.CollectionType = CollectionType.Agent;
                else if (value == "Agent Less")
                    this.CollectionType = CollectionType.Agentless;
                else
                    this.CollectionType = CollectionType.Undefined;
            }
        }

        [DataMember(Name = "ExecAccount")]
        public ALogAccount ExecAccount { get; set; }

        [DataMember(Name = "InstallPath")]
        public string AgentFolderPath { get; set; }

        [DataMember]
        [XmlIgnore]
        public StorageCheckConfig RemainStorageCheck { get; set; }

        [DataMember]
        [XmlIgnore]
        public StorageCheckConfig UsedStorageCheck { get; set; }

        [DataMember]
        public ManagerServerTransferConfigManager RawLogDestination { get; set; }

        [DataMember]
        public string TaskId { get; set; }

        [DataMember]
        [DefaultValue(EncodeType.Zip)]
        public EncodeType EncodeType { get; set; }

        [DataMember]
        [DefaultValue(128000)]
        public int ChunkSize { get; set; }

        /// <summary>
        /// These four read through ExecAccount.Account, so ExecAccount must be set. None of them is
        /// serialized, because the account is stored once through ExecAccount.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string AccountFullName { get { return this.ExecAccount.Account.LoginId; } }

        [IgnoreDataMember]
        [XmlIgnore]
        public string AccountPassword { get { return this.ExecAccount.Account.Password; } }

        [IgnoreDataMember]
        [XmlIgnore]
        public string AccountDomain { get { return this.ExecAccount.Account.AccountDomainName; } }

        [IgnoreDataMember]
        [XmlIgnore]
        public string AccountName { get { return this.ExecAccount.Account.AccountUserName; } }

        [DataMember]
        public bool NeedCheckAuditSetting { get; set; }

        /// <summary>
        /// Left out of data contract output, but it has no XmlIgnore, so XmlSerializer still writes
        /// it. It holds the derived-type settings that ToBaseObject fills and ToDerivedObject
        /// consumes.
        /// </summary>
        [IgnoreDataMember]
        public List<Option> Options { get; set; }

        /// <summary>
        /// The base type yields no raw log types; derived target types can override this to list
        /// theirs.
        /// </summary>
        public virtual IEnumerable<string> EnumerateTargetRawLogTypes()
        {
            yield break;
        }

        /// <summary>
        /// True only for agentless collection on a Local server type. GetSmbConnection and
        /// CreateTaskName test this before their general agentless case.
        /// </summary>
        public bool IsLocalAgentlessServer()
        {
            return this.CollectionType == CollectionType.Agentless
                   && this.ServerType == TargetServerType.Local;
        }

        public void FillAllNames(string name)
        {
            this.Name = name;
            this.ConnectName = name;
            this.LogicalName = name;
        }

        /// <summary>本コンフィグがManagedコンフィグであることを設定する</summary>
        public void SetAsManagedConfig()
        {
            this.Managed = true;
        }

        /// <summary>
        /// Order matters. A local agentless target gets a NullConnection, a remote agentless one
        /// gets an SmbConnection to ConnectName with the execution account, and Agent or Undefined
        /// targets also get a NullConnection.
        /// </summary>
        public virtual IServerConnection GetSmbConnection()
        {
            if (IsLocalAgentlessServer())
            {
                return new NullConnection();
            }

            if (this.CollectionType == CollectionType.Agentless)
                return new SmbConnection(this.ConnectName, this.ExecAccount.Account);

            return new NullConnection();
        }

        /// <summary>
        /// For example, a local agentless target gets the collect-locally text with no name, and an
        /// Agent target named "web01" gets the agent text with "web01". Undefined falls through to
        /// the ArgumentException.
        /// </summary>
        public AppText CreateTaskName()
        {
            if (IsLocalAgentlessServer())
            {
                return AppTextID.MessageToUser_TaskName_CollectLocally.ToText();
            }

            if (this.CollectionType == CollectionType.Agent)
            {
                return AppTextID.MessageToUser_TaskName_AgentCollection.ToText(this.Name);
            }

            if (this.CollectionType == CollectionType.Agentless)
            {
                return AppTextID.MessageToUser_TaskName_AgentlessCollection.ToText(this.Name);
            }

            throw new ArgumentException("Invalid CollectionType: " + this.CollectionType.ToString());
        }

        /// <summary>
        /// Option entries come from the same OptionSerializer call that ToBaseObject uses and are
        /// joined with a comma. The account shown is the login id, not the password.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Name={0}, ConnectName={1}, LogicalName={2}, Type={3}, Collection={4}, Account={5}, Options={6}",
                this.Name, this.ConnectName, this.LogicalName, this.ServerType.ToShortProductName(), this.CollectionType, this.AccountFullName,
                OptionSerializer.ToBaseObjectOptions(this, this.bindingFlags, true).ConcatWith(","));
        }

        /// <summary>
        /// Builds a plain LogTargetConfig whose common properties are assigned from this instance.
        /// Reference-typed members such as NameCollection, ExecAccount and RawLogDestination are
        /// therefore shared with the source, not copied. The derived type's own settings survive
        /// only as Option entries.
        /// </summary>
        public LogTargetConfig ToBaseObject()
        {
            var baseObject = new LogTargetConfig();

            baseObject.ServerType = this.ServerType;
            baseObject.ID = this.ID;
            baseObject.TaskId = this.TaskId;
            baseObject.ConnectName = this.ConnectName;
            baseObject.Name = this.Name;
            baseObject.LogicalName = this.LogicalName;
            baseObject.ExecAccount = this.ExecAccount;
            baseObject.CollectionType = this.CollectionType;
            baseObject.RawLogDestination = this.RawLogDestination;
            baseObject.AgentFolderPath = this.AgentFolderPath;
            baseObject.NameCollection = this.NameCollection;
            baseObject.Managed = this.Managed;
            baseObject.RemainStorageCheck = this.RemainStorageCheck;
            baseObject.UsedStorageCheck = this.UsedStorageCheck;
            baseObject.EncodeType = this.EncodeType;
            baseObject.ChunkSize = this.ChunkSize;
            baseObject.NeedCheckAuditSetting = this.NeedCheckAuditSetting;
            // Appended to the empty Options list that the constructor created for the new object.
            var options = OptionSerializer.ToBaseObjectOptions(this, this.bindingFlags, true);
            baseObject.Options.AddRange(options);
            return baseObject;
        }

        /// <summary>
        /// 派生するターゲットクラスの定義を、指定の派生の型に従って作成し返却する
        /// </summary>
        /// <typeparam name="T">LogTargetConfigから派生するクラスを型を指定する。</typeparam>
        /// <returns></returns>
        public T ToDerivedObject<T>() where T : LogTargetConfig
        {
            /* NOTE */
            // thisは本来コンフィグの派生クラスであるが、呼出が基底クラスのものを受けるので、
            // そこからの変換要求には完全な値復元ができないという課題がある。
            // つまり、実体が= this.ConnectName, this.Name..等の初期化される値であり、Optionsが空なので、それを継承構造に変換しても全ての値に例外が入り、ろくな定義にならない。
            // そのため
            // ユースケースによっては、戻り値に対し、プロパティを再設定する必要があるので、注意していただきたい。
            // 本実装は設定のために変換前のthisが必要なので、依存は避けていただきたい。

            var derivedConfig = OptionSerializer.ToDerivedObject(typeof(T), this.Options, this.bindingFlags) as T;

            // Reflection first builds the subtype from Options, then the common properties are
            // assigned over it. They are the same set ToBaseObject copies, so the two methods must
            // list the same members.
            derivedConfig.ServerType = this.ServerType;
            derivedConfig.ID = this.ID;
            derivedConfig.TaskId = this.TaskId;
            derivedConfig.ConnectName = this.ConnectName;
            derivedConfig.Name = this.Name;
            derivedConfig.LogicalName = this.LogicalName;
            derivedConfig.ExecAccount = this.ExecAccount;
            derivedConfig.CollectionType = this.CollectionType;
            derivedConfig.RawLogDestination = this.RawLogDestination;
            derivedConfig.AgentFolderPath = this.AgentFolderPath;
            derivedConfig.NameCollection = this.NameCollection;
            derivedConfig.Managed = this.Managed;
            derivedConfig.RemainStorageCheck = this.RemainStorageCheck;
            derivedConfig.UsedStorageCheck = this.UsedStorageCheck;
            derivedConfig.EncodeType = this.EncodeType;
            derivedConfig.ChunkSize = this.ChunkSize;
            derivedConfig.NeedCheckAuditSetting = this.NeedCheckAuditSetting;
            // Unlike ToBaseObject, this hands over the Options list itself, so source and result
            // share one list and a change to either shows in both.
            derivedConfig.Options = this.Options;
            return derivedConfig;
        }
    }
}
