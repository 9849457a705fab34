using System;
using Evt = ALog.Domain.Common.Win32.EventLogAPI;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// EMC eventlogが使用しているチャンネル名
    /// </summary>
    /// <remarks>
    /// イベントビューアを使用して「アプリケーションおよびサービス ログ」->「HardwareEvents」->「Operational」で確認できる。
    /// </remarks>
    [Serializable]
    public class EMCEventLogChannel
    {
    }
}
