/*
 * Records which event IDs a log read should accept for each provider name, plus an optional
 * record-ID range, and answers membership checks against that data. The set calls fill a map from
 * event ID to the provider names accepted for it; the names are dictionary keys whose values are
 * an unused zero. Each public set call also adds a readable entry to a per-provider debug string,
 * which ToDebugString prints. FindEventID checks the accept-all flag first and then masks the
 * incoming ID. The range is only stored; DoesReadInMiddle and StartPosition interpret it and treat
 * a missing range as reading from the start.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ALog
{
    namespace Domain.Common
    {

        /// <summary>
        /// ログ検索条件指定の為のオブジェクト
        /// </summary>
        public class EventQueryObject
        {
            /// <summary>
            /// id抽出の範囲指定
            /// </summary>
            private EventRecordIDRange range;

            /// <summary>
            /// 全指定フラグ
            /// </summary>
            private bool isAllAccept;

            /// <summary>
            /// Logのメタから取得するのに使うクエリ対象eventIdのリスト
            /// </summary>
            private readonly Dictionary<int, Dictionary<string, int>> eventIdQuery;

            /// <summary>
            /// デバッグ用ログ出力アイテムのリスト
            /// </summary>
            private readonly Dictionary<string, string> debugItem;

            /// <summary>
            /// ログを途中から読み込む動作をするかどうか
            /// </summary>
            public bool DoesReadInMiddle
            {
                get
                {
                    // When range is null, the null-conditional gives a null RangeType, which
                    // matches no case and returns false. Only InTheMiddle and WrapRound return
                    // true; All and any other mode return false.
                    switch (range?.RangeType)
                    {
                        case EventRecordIDRangeType.InTheMiddle:
                        case EventRecordIDRangeType.WrapRound:
                            return true;
                        default:
                            break;
                    }
                    return false;
                }
            }

            /// <summary>
            /// ログ検索の起始値．
            /// 検索条件に起始値がない場合は0を返却する
            /// </summary>
            public ulong StartPosition { get { return range?.startPosition ?? 0; } }

            #region standard methods
            /// <summary>
            /// range stays null until SetRange is called, and every reader of range allows for
            /// that.
            /// </summary>
            public EventQueryObject()
            {
                eventIdQuery = new Dictionary<int, Dictionary<string, int>>();
                isAllAccept = false;
                debugItem = new Dictionary<string, string>();
            }

            /// <summary>
            /// No member of this class clears the flag, so once it is set the object accepts every
            /// ID, and ToDebugString prints "*" in place of the ID list.
            /// </summary>
            public void SetAllAccept()
            {
                isAllAccept = true;
            }

            public void SetEventID(string kind, int eventId)
            {
                SetEventID(kind, eventId, true);
            }
            /// <summary>
            /// SetEventIDByRange passes false here, so a range appears as one start-end debug entry
            /// rather than one entry per ID.
            /// </summary>
            private void SetEventID(string kind, int eventId, bool debugOut)
            {
                if (debugOut)
                {
                    SetDebugItem(kind, eventId);
                }
                Dictionary<string, int> valueOfEventIdQuery;
                // Adding the same provider and ID again changes nothing, so repeated or
                // overlapping calls are harmless. A new ID gets its own inner map holding that
                // provider.
                if (!eventIdQuery.TryGetValue(eventId, out valueOfEventIdQuery))
                {
                    valueOfEventIdQuery = new Dictionary<string, int>()
                    {
                        {kind, 0 }
                    };
                    eventIdQuery.Add(eventId, valueOfEventIdQuery);
                }
                else
                {
                    if (!valueOfEventIdQuery.ContainsKey(kind))
                    {
                        valueOfEventIdQuery.Add(kind, 0);
                    }
                }
            }

            /// <summary>
            /// Provider単位でQuery対象をList指定
            /// ログ上のEvenytIDとClass内のEvenytIDの仕様差異により、ログ上の値と同期する
            /// </summary>
            /// <param name="kind">Provider名</param>
            /// <param name="eventIds">EventID一覧</param>
            public void SetEventIDs(string kind, IEnumerable<int> eventIds)
            {
                foreach (int eventId in eventIds)
                {
                    SetEventID(kind, eventId);
                }
            }

            /// <summary>
            /// Provider単位でQuery対象を範囲指定
            /// ログ上のEvenytIDとClass内のEvenytIDの仕様差異により、ログ上の値と同期する
            /// </summary>
            /// <param name="kind">Provider名</param>
            /// <param name="pos1">範囲の一端</param>
            /// <param name="pos2">範囲の他端</param>
            public void SetEventIDByRange(string kind, int pos1, int pos2)
            {
                // The ends can be given in either order, e.g. ("Security", 4634, 4624) becomes
                // start 4624 and end 4634. That debug entry reads 4624-4634, and 11 IDs are added,
                // one map entry for each.
                int start, end;
                if (pos1> pos2)
                {
                    start = pos2;
                    end = pos1;
                }
                else
                {
                    start = pos1;
                    end = pos2;
                }
                SetDebugItem(kind, start, end);
                for (int i = start; i <= end; i++)
                {
                    SetEventID(kind, i, false);
                }
            }

            /// <summary>
            /// Providerごとの個別の機能を経由し、指定したターゲットが検索対象かどうか
            /// </summary>
            /// <param name="kind">Provider名</param>
            /// <param name="eventId">EventID</param>
            public bool FindEventID(string kind, int eventId)
            {
                if (isAllAccept)
                {
                    return true;
                }
                else
                {
                    Dictionary<string, int> valueOfEventIdQuery;
                    // Masking keeps only the low 16 bits, so 0x10001000 is looked up as 0x1000
                    // (4096). The set methods store IDs without masking, so the stored IDs are
                    // compared with masked values.
                    if (!eventIdQuery.TryGetValue(eventId & 0x0000FFFF, out valueOfEventIdQuery))
                    {
                        return false;
                    }
                    // The default string comparer is used, so provider names match only with the
                    // same case.
                    return valueOfEventIdQuery.ContainsKey(kind);
                }
            }
            
            /// <summary>
            /// Set range by EventRecordIDRange
            /// </summary>
            /// <param name="range"></param>
            public void SetRange(EventRecordIDRange range)
            {
                // The range is replaced, not merged. Passing null is allowed and makes
                // DoesReadInMiddle false and StartPosition 0.
                this.range = range;
            }
            #endregion

            #region private methods
            /// <summary>
            /// デバッグ用のログ出力定義を納める為のデバッグ用情報アイテムを構成する処理。
            /// </summary>
            /// <param name="kind">デバッグ用のログ出力定義を指定する</param>
            /// <param name="eventId">デバッグ用のログ出力定義を指定する</param>
            private void SetDebugItem(string kind, int eventId)
            {
                SetDebugItem(kind, eventId.ToString());
            }

            /// <summary>
            /// デバッグ用のログ出力定義を納める為のデバッグ用項目を構築する。
            /// </summary>
            /// <param name="kind">デバッグ用のログ出力定義を指定する</param>
            /// <param name="startEventId">デバッグ用のログ出力定義を指定する</param>
            /// <param name="endEventId">デバッグ用のログ出力定義を指定する</param>
            private void SetDebugItem(string kind, int startEventId, int endEventId)
            {
                SetDebugItem(kind, $"{startEventId}-{endEventId}");
            }

            /// <summary>
            /// デバッグ用のログ出力定義を納める為のデバッグ用情報アイテムを構成する処理。
            /// </summary>
            /// <param name="kind">デバッグ用のログ出力定義を指定する</param>
            /// <param name="itemStr">デバッグ用のログ出力定義を指定する</param>
            private void SetDebugItem(string kind, string itemStr)
            {
                string iidd;
                // A second entry for the same provider is joined to the first with a space. For
                // example, SetEventID("Security", 4624) followed by SetEventIDByRange("Security",
                // 4647, 4634) gives "4624 4634-4647".
                if (debugItem.TryGetValue(kind, out iidd))
                {
                    debugItem[kind] = string.Join(" ", new string[] { iidd, itemStr });
                }
                else
                {
                    debugItem.Add(kind, itemStr);
                }
            }

            #endregion



            #region debug string
            public string ToDebugString()
            {
                StringBuilder result = new StringBuilder();
                // Example: "Security:4624 4634-4647  Range:InTheMiddle 10-90". The two spaces
                // before Range come from the separate Append(" ") followed by the leading space.
                // With no range the tail reads " Range: -". Providers appear in dictionary
                // enumeration order.
                result.Append((isAllAccept) ? "*" : string.Join(" ",debugItem.Select(item=>$"{item.Key}:{item.Value}").ToArray()));
                result.Append(" ");
                result.Append($" Range:{this.range?.RangeType} {this.range?.startPosition}-{this.range?.endPosition}");
                return result.ToString();
            }
            #endregion
        }
    }
}
