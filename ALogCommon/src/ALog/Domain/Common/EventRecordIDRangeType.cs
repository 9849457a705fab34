namespace ALog.Domain.Common
{
    /// <summary>
    /// イベントログから読み込む EventRecordID の範囲の種類。
    /// </summary>
    public enum EventRecordIDRangeType
    {
        /// <summary>未設定（範囲指定なし）</summary>
        Undefined = 0,
        /// <summary>全件</summary>
        All,
        /// <summary>途中から読み込む</summary>
        InTheMiddle,
        /// <summary>RecordID が一周して先頭に戻った範囲</summary>
        WrapRound,
        /// <summary>前回位置の続きから読み込む</summary>
        Normal,
        /// <summary>RecordID が一周した後の続きから読み込む</summary>
        Warped,
        /// <summary>開始位置が未確定</summary>
        StartPositionNotDetermined,
    }
}
