/*
 * Flag helpers for EventLogOutKinds, plus a static table that ties each kind to the Windows event
 * log it is read from. The table lets a kind set be narrowed to what one log can supply and lets a
 * kind set be turned into the distinct log names to read. Display and flag tests treat a flag as
 * present only when all of its bits are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.Common
{
    public static class OutKindEnumextention
    {
        public static string ToDisplay(this EventLogOutKinds outKind)
        {
            // Lists every defined member fully contained in the value except None, joined with ",
            // ".
            return Enum.GetValues(typeof(EventLogOutKinds))
                        .Cast<EventLogOutKinds>()
                        .Where(k => outKind.HasFlag(k) && k != EventLogOutKinds.None)
                        .Select(k => k.ToString())
                        .ConcatWith(", ");
        }

        public static bool HasFlag(this EventLogOutKinds value, EventLogOutKinds flag)
        {
            return (value & flag) == flag;
        }

        public static bool HasFlags(this EventLogOutKinds value, params EventLogOutKinds[] flags)
        {
            // True when at least one of the given flags is fully present; an empty array gives
            // false.
            return flags.Any(item => value.HasFlag(item));
        }

        /// <summary>
        /// OutKindのSessionManageのフラグをマスクアウトする
        /// </summary>
        public static EventLogOutKinds MaskoutSessionManageFlag(this EventLogOutKinds value)
        {
            // ANDs with the complement of SessionManage, clearing its bits and keeping the rest,
            // so File|SessionManage becomes File.
            const UInt32 constSessionManageMask = ~((UInt32)EventLogOutKinds.SessionManage);
            return value & (EventLogOutKinds)constSessionManageMask;
        }

        /// <summary>
        /// 指定したログ名を取得する場合に、最小に利用可能なOutKindへ変更する。
        /// セキュリティログを指定したログ名と判定した場合、SessionManageフラグを自動付加する。
        /// </summary>
        /// <param name="userSpecified">出力対象として設定された物</param>
        /// <param name="logName">取得対象のログ名</param>
        /// <returns>logName で 最小に利用可能になるOutKind</returns>
        public static EventLogOutKinds GetMinimalWindowsOutKind(this EventLogOutKinds userSpecified, string logName)
        {
            //userの指定kind以上で利用可能なまとめたOutKind
            EventLogOutKinds all
                = KindToLogNameMap
                    .Keys
                    .Where(kind => KindToLogNameMap[kind] == logName)
                    .Aggregate((k1, k2) => (k1 | k2));

            // The mask is the OR of every kind mapped to logName, so a logName absent from the
            // table leaves Aggregate with no element and it throws InvalidOperationException. With
            // File|Print2K8 and the system log, the mask holds Print2K8 and UserDefinedSystem, and
            // the result keeps Print2K8 and drops File when these kinds use separate bits.
            EventLogOutKinds result = all & userSpecified;

            // SessionManage is added for the security log even when the user did not select it.
            if (logName == Definitions.EventLog.SecurityLogName)
            {
                //ログ名で特定の種別を自動で出力する
                result |= EventLogOutKinds.SessionManage;
            }

            return result;
        }

        /// <summary>
        /// Kindクラスから、VersionVector変換用のログ名に正規化した文字列リストを取得する
        /// </summary>
        /// <param name="value">証跡種別クラス</param>
        /// <returns>正規化したログ名称リスト</returns>
        public static IEnumerable<string> EnumerateSourceRawLogTypes(this EventLogOutKinds value)
        {
            // A kind counts only when all its bits are in the value; Distinct is needed because
            // many kinds share a log, so File|LogOn yields the security log name once.
            return KindToLogNameMap.Keys.Where(kind => (kind & value) == kind).Select(item => KindToLogNameMap[item]).Distinct();
        }

        /// <summary>
        /// Kindクラスから、全ユーザ定義分の正規化した文字列リストを取得する
        /// </summary>
        /// <param name="value">証跡種別クラス</param>
        /// <returns>正規化したログ名称リスト</returns>
        public static IEnumerable<string> EnumurateSourceRawLogTypesForUserDefined(this EventLogOutKinds value)
        {
            // Masks the value down to the three user-defined kinds before mapping, so built-in
            // kinds add no log names.
            return (value & (EventLogOutKinds.UserDefinedSecurity | EventLogOutKinds.UserDefinedSystem | EventLogOutKinds.UserDefinedApplication)).EnumerateSourceRawLogTypes();
        }

        /// <summary>
        /// The collection initializer calls Add, so two keys with the same numeric value would make
        /// type initialization fail.
        /// </summary>
        private static readonly Dictionary<EventLogOutKinds, string> KindToLogNameMap =
            new Dictionary<EventLogOutKinds, string>()
            {
                { EventLogOutKinds.File, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.LogOn, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.LogOff, Definitions.EventLog.ApplicationLogName },
                { EventLogOutKinds.Property, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.AdminOperation, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.Print2K8, Definitions.EventLog.SystemLogName },
                { EventLogOutKinds.Print2K8R2, Definitions.EventLog.PrintServiceLogName },
                { EventLogOutKinds.Process, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.UserDefinedSecurity, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.UserDefinedSystem, Definitions.EventLog.SystemLogName },
                { EventLogOutKinds.UserDefinedApplication, Definitions.EventLog.ApplicationLogName },
                // WindowsLogTargetConfig の種類 (読むログはそのプロバイダ表に従う)
                { EventLogOutKinds.Security, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.AccountLockout, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.Authentication, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.RemoteConnection, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.LogonLogoff, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.Monitoring, Definitions.EventLog.SecurityLogName },
                { EventLogOutKinds.Printing, Definitions.EventLog.PrintServiceLogName },
                { EventLogOutKinds.InstallationAndUninstallation, Definitions.EventLog.ApplicationLogName },
            };
    }
}
