namespace ALog.Domain.Common
{
    /// <summary>
    /// Provider ごとに収集する EventID の指定方法。
    /// </summary>
    public enum EventIDRangeType
    {
        /// <summary>未設定</summary>
        Undefined = 0,
        /// <summary>全ての EventID</summary>
        EID_ALL = 1,
        /// <summary>EventID を個別に列挙</summary>
        EID_LIST = 2,
        /// <summary>EventID の範囲（EventIds[0]～EventIds[1]）</summary>
        EID_RANGE = 3,

        // Windows ログ対象の設定が使う別名
        All = EID_ALL,
        Individual = EID_LIST,
        Range = EID_RANGE,
    }
}
