/*
 * Holds a span between two optional DateTime bounds and offers overlap tests, intersection, union,
 * subtraction, duration and shifting. StartDateTime and EndDateTime are the only stored state.
 * StartDate and EndDate are computed views over them, and they are the only members the data
 * contract writes, so a serialized range carries dates but not times of day. Comparisons use
 * lifted nullable operators, so a null bound makes any comparison involving it false. Intersection
 * and union first ask HasDuplicate or HasDuplicateDate whether the two ranges touch at all.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    using Utilities;

    [Serializable]
    [DataContract]
    public class DateTimeRange
    {
        public DateTimeRange()
        {

        }

        /// <summary>
        /// Goes through the StartDate and EndDate setters, so the end is moved to Time(23, 59, 59,
        /// 999) on the end date, while the start takes the start date's DateTime.
        /// </summary>
        public DateTimeRange(Date start, Date end)
        {
            this.StartDate = start;
            this.EndDate = end;
        }

        /// <summary>
        /// Stores both instants exactly as given, with no end-of-day adjustment and no check that
        /// start precedes end.
        /// </summary>
        public DateTimeRange(DateTime start, DateTime end)
        {
            StartDateTime = start;
            EndDateTime = end;
        }

        /// <summary>
        /// Backing state for the range. It is excluded from the data contract and from XML, so
        /// after deserialization these values are rebuilt only through the StartDate and EndDate
        /// setters.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public DateTime? StartDateTime { get; set; }
        [IgnoreDataMember]
        [XmlIgnore]
        public DateTime? EndDateTime { get; set; }

        /// <summary>
        /// Reading wraps StartDateTime in a new Date, and writing replaces StartDateTime with the
        /// Date's DateTime. Null maps to null in both directions.
        /// </summary>
        [DataMember]
        public Date? StartDate
        {
            get
            {
                if (StartDateTime != null)
                {
                    return new Date(StartDateTime.Value);
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    StartDateTime = value.Value.DateTime;
                }
                else
                {
                    StartDateTime = null;
                }
            }
        }

        /// <summary>
        /// Unlike StartDate, setting this does not store the date as is: it adds Time(23, 59, 59,
        /// 999), so a range set from dates reaches the last millisecond of its final day. Reading
        /// wraps EndDateTime in a new Date.
        /// </summary>
        [DataMember]
        public Date? EndDate
        {
            get
            {
                if (EndDateTime != null)
                {
                    return new Date(EndDateTime.Value);
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    EndDateTime = value.Value.AddTime(new Time(23, 59, 59, 999));
                }
                else
                {
                    EndDateTime = null;
                }
            }
        }

        /// <summary>
        /// ２つの DateTimeRange の重複部分を得ます
        /// 重複部分がない場合は null を返します
        /// </summary>
        /// <remarks>
        /// start
        /// end
        /// 1...2...3...4...5...6...7...8...
        ///    |-------|                      this
        ///                        |-------|  target
        /// </remarks>
        public DateTimeRange GetDuplicateTimeRange(DateTimeRange target)
        {
            // When the ranges overlap, the result starts at TimeUtil.Latest of both starts and
            // ends at TimeUtil.Earliest of both ends. The .Value calls need all four bounds to be
            // set.
            if (HasDuplicate(target))
            {
                return new DateTimeRange(TimeUtil.Latest(StartDateTime.Value, target.StartDateTime.Value),
                    TimeUtil.Earliest(EndDateTime.Value, target.EndDateTime.Value));
            }
            return null;
        }

        /// <summary>
        /// ２つの DateTimeRange に重複部分があるかチェックします
        /// </summary>
        /// <remarks>
        /// start
        /// end
        /// 1...2...3...4...5...6...7...8...
        ///    |-------| this
        ///          |-------| target => HasDuplicate → true
        ///             |-------| target => HasDuplicate → true
        ///    |-------| target => HasDuplicate → true
        ///        |-------| target => HasDuplicate → true
        /// </remarks>
        public bool HasDuplicate(DateTimeRange target)
        {
            // A null target never overlaps. Otherwise the four inclusive tests below cover every
            // arrangement that shares at least one instant: the target starts inside this, the
            // target ends inside this, this starts inside the target, or this ends inside the
            // target. Ranges 1–3 and 3–5 count as overlapping, because the target start 3 equals
            // this end 3.
            if (target == null)
            {
                return false;
            }

            // target.StartDateTime が start と end の間にあるか
            if ((target.StartDateTime >= StartDateTime) && (target.StartDateTime <= EndDateTime))
            {
                return true;
            }

            // target.EndDateTime が start と end の間にあるか
            if ((target.EndDateTime >= StartDateTime) && (target.EndDateTime <= EndDateTime))
            {
                return true;
            }

            // start が target.StartDateTime と target.EndDateTime の間にあるか
            if ((StartDateTime >= target.StartDateTime) && (StartDateTime <= target.EndDateTime))
            {
                return true;
            }

            // end が target.StartDateTime と target.EndDateTime の間にあるか
            if ((EndDateTime >= target.StartDateTime) && (EndDateTime <= target.EndDateTime))
            {
                return true;
            }

            // Reached when the ranges are disjoint, or when null bounds made every test false.
            return false;
        }

        /// <summary>
        /// Date 基準で ２つの DateTimeRange に重複部分があるかチェックします
        /// </summary>
        public bool HasDuplicateDate(DateTimeRange target)
        {
            // Same four inclusive tests as HasDuplicate, but run on the StartDate and EndDate
            // views, so the result rests on Date's comparison operators rather than on the stored
            // DateTime values.
            if (target == null)
            {
                return false;
            }

            // target.StartDateTime が start と end の間にあるか
            if ((target.StartDate >= StartDate) && (target.StartDate <= EndDate))
            {
                return true;
            }

            // target.EndDateTime が start と end の間にあるか
            if ((target.EndDate >= StartDate) && (target.EndDate <= EndDate))
            {
                return true;
            }

            // start が target.StartDateTime と target.EndDateTime の間にあるか
            if ((StartDate >= target.StartDate) && (StartDate <= target.EndDate))
            {
                return true;
            }

            // end が target.StartDateTime と target.EndDateTime の間にあるか
            if ((EndDate >= target.StartDate) && (EndDate <= target.EndDate))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// StartからEndまでの時間を取得します
        /// </summary>
        public TimeSpan ToTimeSpan()
        {
            // Nullable subtraction gives null if either bound is null, and .Value then throws
            // InvalidOperationException. Otherwise 10:00 to 12:30 gives 2:30, and a start after
            // the end gives a negative span.
            return (EndDateTime - StartDateTime).Value;
        }

        /// <summary>
        /// 与えられたオフセット時間で、日時をオフセットします
        /// </summary>
        public void ApplyOffset(TimeSpan offset)
        {
            // The asserts run only in debug builds; in other builds a null bound stays null
            // through the ?. below. The offset is subtracted, so an offset of 9 hours moves 18:00
            // to 09:00, and a negative offset moves the range later.
            Debug.Assert(StartDateTime != null);
            Debug.Assert(EndDateTime != null);
            StartDateTime = StartDateTime?.Subtract(offset);
            EndDateTime = EndDateTime?.Subtract(offset);
        }

        /// <summary>
        /// ２つの日付範囲を比較し、target の範囲に this の範囲から target の範囲を切りとった残りの時間範囲を取得します。
        /// </summary>
        /// <remarks>
        ///   === target.Subtract(this)
        /// 
        /// start                         end
        ///  0    ...   1    ...   2    ...   3    ...   4    ...   5
        ///  [==============================================]        this
        ///              [===============]                         target
        /// 
        ///  [===========]                [================]        result
        /// 
        /// 
        ///  [==============================================]        this
        ///  [========================]                               target
        /// 
        ///                  [=======================]              result
        ///  
        ///  
        ///  [==============================================]        this
        ///                  [==============================]        target
        /// 
        ///  [===============]                                       result
        ///  
        ///  
        ///  [==============================================]        this
        ///                                [================]        target
        /// 
        ///  [==============================]                        result
        /// 
        /// 
        ///  [==============================================]        this
        ///  [==============================================]        target
        ///  result: empty
        /// 
        /// 
        ///  [==============================================]        this
        ///                        [=]                                target
        /// 
        ///  [=====]               [===]                     [====]  result
        /// 
        /// 
        ///  [==============================================]        this
        ///  [=============================]                         target
        /// 
        ///                                [================]        result
        /// 
        /// 
        ///  [==============================================]        this
        ///              [=========================]                 target
        /// 
        ///  [===========]                       [==========]        result
        /// 
        /// 
        ///  [==============================================]        this
        ///            [=========================================]   target
        /// 
        ///  [=======]                                              result
        /// 
        /// 
        ///  [==============================================]        this
        ///                                   [=========]            target
        /// 
        ///  [=================================]                     result
        /// 
        /// 
        ///  [==============================================]        this
        ///                               [=========]               target
        /// 
        ///  [===============]            [=========]       [=======]result
        /// </remarks>
        public IEnumerable<DateTimeRange> Subtract(DateTimeRange target)
        {
            // Without a target nothing is removed, so the whole range is returned. As an iterator,
            // none of this runs until the result is enumerated.
            if (target == null)
            {
                yield return this;
                yield break;
            }

            // 以下は return 2
            // this       [==============================================]
            // target        [===========================]        
            if (((target.StartDateTime >= StartDateTime) &&
                 (target.StartDateTime <= EndDateTime))
                ||
                ((target.EndDateTime >= StartDateTime) &&
                 (target.EndDateTime <= EndDateTime)))
            {
                // At least one target bound lies inside this range, bounds included. The part
                // before the target start and the part after the target end are yielded
                // separately. For example, this 1–5 minus target 2–3 yields 1–2 and 3–5, and
                // target 0–3 yields only 3–5. The pieces share their boundary instants with the
                // target.
                if ((target.StartDateTime >= StartDateTime) &&
                    (target.StartDateTime <= EndDateTime))
                {
                    yield return new DateTimeRange(StartDateTime.Value, target.StartDateTime.Value);
                }
                if ((target.EndDateTime >= StartDateTime) &&
                    (target.EndDateTime <= EndDateTime))
                {
                    yield return new DateTimeRange(target.EndDateTime.Value, EndDateTime.Value);
                }

                // この文は不要といえば不要だが、switch文に見せる意味でコメントしておく
                yield break;
            }


            // 3 は返さない
            // this                 [===========================]
            // target     [=========================================]

            if ((target.StartDateTime <= StartDateTime) && (target.EndDateTime >= EndDateTime))
            {
                // Neither target bound lies inside this range here. When the target also encloses
                // this completely, nothing remains and nothing is yielded.
                yield break;
            }

            // The target is disjoint, or has null bounds so that every lifted comparison was
            // false. The same instance is returned unchanged.
            yield return this;
            yield break;
        }

        /// <summary>
        /// Subtract はうまく機能しないパターンがある（switchをはみだしている文はyieldのbugだと思われる）為、Subtractは使わずに実装
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public DateTimeRange Join(DateTimeRange target)
        {
            // For overlapping ranges the union runs from TimeUtil.Earliest of the starts to
            // TimeUtil.Latest of the ends; touching at a single instant counts as overlap.
            // Otherwise this same instance is returned, not a copy and not the target.
            if (HasDuplicate(target))
            {
                return new DateTimeRange(TimeUtil.Earliest(StartDateTime.Value, target.StartDateTime.Value),
                    TimeUtil.Latest(EndDateTime.Value, target.EndDateTime.Value));
            }
            return this;
        }

        /// <summary>
        /// Date 基準で ２つの DateTimeRange の Join をチェックします
        /// </summary>
        public DateTimeRange JoinByDate(DateTimeRange target)
        {
            // Overlap is decided on the Date views through HasDuplicateDate, but the joined range
            // is built from the full DateTime bounds, so all four must be set.
            if (HasDuplicateDate(target))
            {
                return new DateTimeRange(TimeUtil.Earliest(StartDateTime.Value, target.StartDateTime.Value),
                    TimeUtil.Latest(EndDateTime.Value, target.EndDateTime.Value));
            }
            return this;
        }
    }
}
