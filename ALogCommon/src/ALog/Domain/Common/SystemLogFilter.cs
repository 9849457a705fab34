using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALog.Domain.Common
{
    [DataContract]
    public class SystemLogFilter
    {
        /// <summary>
        /// 日付検索の開始点
        /// </summary>
        [DataMember]
        public Date? DateFrom { get; set; }

        /// <summary>
        /// 日付検索の終了点
        /// </summary>
        [DataMember]
        public Date? DateTo { get; set; }

        // data binding アダプタが enum をサポートしていないらしいため、複数フィルタは Collection で受け取る
        /// <summary>
        /// システムログ種別
        /// </summary>
        [DataMember]
        public List<MsgLevel> LevelList { get; set; }

        /// <summary>
        /// 検索対象のユーザリスト。
        /// 空白、nullの場合はフィルタが適用されない。
        /// </summary>
        [DataMember]
        public string Users { get; set; }

        /// <summary>
        /// 検索対象のサーバリスト。
        /// 空白、nullの場合はフィルタが適用されない。
        /// </summary>
        [DataMember]
        public string Servers { get; set; }

        /// <summary>
        /// 検索対象のメッセージIDリスト。
        /// 空白、nullの場合はフィルタが適用されない。
        /// </summary>
        [DataMember]
        public string Ids { get; set; }

        /// <summary>
        /// 選択されているページ番号
        /// </summary>
        [DataMember]
        public int PageNo { get; set; }

        /// <summary>
        /// ページごとの表示件数
        /// </summary>
        [DataMember]
        public int ItemsPerPage { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public SystemLogFilter() { ItemsPerPage = 10; }
    }
}
