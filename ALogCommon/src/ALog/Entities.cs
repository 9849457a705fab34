/*
 * Resolves each EventLogProviderKind value to the text in its DisplayName attribute, with lookups
 * routed through a FlyweightConverter built over that search. EventLogProviderValue pairs a
 * provider kind with a list of event IDs and an ID range type. Its Provider property resolves the
 * name on every read instead of storing it, so the name follows the enum attribute. The copy
 * constructor gives the copy its own ID list, and ALL supplies a list holding one entry for
 * EventLogProviderKind.ALL.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace ALog
{
    namespace Domain.Common
    {
        /// <summary>
        /// データプロバイダクラスの種類の拡張関数。
        /// </summary>
        public static class EventLogProviderKindExtention
        {
            /// <summary>
            /// enum値に付けられたDisplayName属性の名前を取得する（属性がなければ空文字）
            /// </summary>
            /// <param name="di">対象のProvider種類</param>
            private static string SearchExternalKey(EventLogProviderKind di)
            {
                // enumはMemberInfoを返さないと属性が取れないからtypeofを使う
                DisplayNameAttribute attrValue;
                // GetField looks up the enum member by the name that ToString returns. For a value
                // with no declared member, ToString gives digits, GetField returns null, and the
                // next call throws NullReferenceException instead of returning an empty string.
                attrValue = di.GetType()
                    .GetField(di.ToString())
                    // 属性タイプはDisplayNameのリフレクション
                    .GetCustomAttributes(typeof(DisplayNameAttribute), false)
                    .Cast<DisplayNameAttribute>()
                    .FirstOrDefault();
                // A member with no DisplayName attribute maps to an empty string, so Provider is
                // empty for that kind.
                if (attrValue == null)
                {
                    return string.Empty;
                }
                return attrValue.Name;
            }

            /// <summary>
            /// SearchExternalKey is passed in as the conversion function, and GetProviderName goes
            /// through this field rather than calling the search directly.
            /// </summary>
            private static readonly FlyweightConverter<EventLogProviderKind, string> KeyEnumToNameMap
                = new FlyweightConverter<EventLogProviderKind, string>(SearchExternalKey);

            /// <summary>
            /// マッピング用文字列を返す拡張関数
            /// </summary>
            public static string GetProviderName(this EventLogProviderKind key)
            {
                return KeyEnumToNameMap.Convert(key);
            }
        }
        /// <summary>
        /// メディア種別に対応したプロパイダクラス情報群を保管する値のエンティティ。
        /// プロバイダのリスト化（リソース不足防止）に対応
        /// </summary>
        public class EventLogProviderValue
        {

            /// <summary>
            /// EventLogを実際に読み込む時に指定するProvider名。
            /// 複数のメディアクラスの間で共有される属性。
            /// </summary>
            public string Provider { get { return this.ProviderKind.GetProviderName(); } }
            /// <summary>
            /// Provider分類。
            /// 入出力データの時刻変換オプションを指定する時に使う。
            /// </summary>
            public EventLogProviderKind ProviderKind { get; private set; }

            /// <summary>
            /// ログに格納されているEventID一覧
            /// </summary>
            public List<int> EventIds { get; private set; }

            /// <summary>
            /// Providerごとの仕様に準じて割当られたログのイベントID種別
            /// </summary>
            public EventIDRangeType ValueType { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="provider">Provider種類</param>
            /// <param name="eventIds">EventID一覧</param>
            /// <param name="providerType">イベントID種別</param>
            public EventLogProviderValue(EventLogProviderKind provider, List<int> eventIds, EventIDRangeType providerType = EventIDRangeType.Undefined)
            {
                // The caller's list object is kept, not copied, so later changes the caller makes
                // to it show up here; use the copy constructor to get an independent list.
                this.ProviderKind = provider;
                this.EventIds = eventIds;
                this.ValueType = providerType;
            }
            // For deep copy
            public EventLogProviderValue(EventLogProviderValue original)
            {
                this.ProviderKind = original.ProviderKind;
                // Copying a List<int> duplicates its values, so adding to or removing from either
                // list leaves the other unchanged. A null original throws NullReferenceException.
                this.EventIds = new List<int>(original.EventIds);
                this.ValueType = original.ValueType;
            }
            /// <summary>
            /// 先頭は実Provider対応が取れているので放置
            /// EventIDがEventIDRangeType.EID_ALLに対応している
            /// </summary>
            public static List<EventLogProviderValue> ALL
                = new List<EventLogProviderValue>()
            {
                new EventLogProviderValue(EventLogProviderKind.ALL, new List<int>(), EventIDRangeType.EID_ALL)
            };
        }
    }
}
