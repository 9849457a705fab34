/*
 * Holds a range mode and start and end record IDs, which EventQueryObject reads. The constructor
 * keeps start and end only for All, InTheMiddle and WrapRound; any other mode sets both to zero.
 * The positions cannot change after construction, but RangeType stays publicly settable, and
 * changing it later does not reapply that zeroing.
 */
using System;

namespace ALog
{
    namespace Domain.Common
    {
        /// <summary>
        /// 抽出に使うRecordIDの範囲値格納の為のデータコンテナ
        /// </summary>
        public class EventRecordIDRange
        {
            /// <summary>
            /// ターゲット内での読み込み開始強制モード
            /// </summary>
            public EventRecordIDRangeType RangeType { get; set; }
            /// <summary>
            /// 開始RecordID
            /// </summary>
            public UInt64 startPosition { get; private set; }
            /// <summary>
            /// 終了RecordID
            /// </summary>
            public UInt64 endPosition { get; private set; }

            public EventRecordIDRange (EventRecordIDRangeType rangeType, UInt64 start = 0, UInt64 end = 0)
            {
                this.RangeType = rangeType;
                // All three cases that keep the positions run the same code. A new mode that
                // should keep its positions must be listed here, or it falls through to the
                // zeroing default.
                switch (rangeType)
                {
                    case EventRecordIDRangeType.All:
                        this.startPosition = start;
                        this.endPosition = end;
                        break;
                    case EventRecordIDRangeType.InTheMiddle:
                        this.startPosition = start;
                        this.endPosition = end;
                        break;
                    case EventRecordIDRangeType.WrapRound:
                        this.startPosition = start;
                        this.endPosition = end;
                        break;
                    default:
                        this.startPosition = 0;
                        this.endPosition = 0;
                        break;
                }

            }
        }
    }

}
