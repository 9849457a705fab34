/*
 * Ranks message severity from None (0) upward and ties each level, through ExtraLevelInfo, to two
 * AppTextID text entries: a result text and a log text.
 */
namespace ALog.Domain.Common {
    using ALog.Domain.Common.Resources;

    /// <summary>
    /// Each level pairs MsgResultLevelN with MsgLogLevelN of the same N, so None uses the 0 entries
    /// and Warn the 4 entries.
    /// </summary>
    public enum MsgLevel {
        [ExtraLevelInfo(AppTextID.MsgResultLevel0, AppTextID.MsgLogLevel0)]
        None = 0,

        [ExtraLevelInfo(AppTextID.MsgResultLevel1, AppTextID.MsgLogLevel1)]
        Trace = 1,
        
        [ExtraLevelInfo(AppTextID.MsgResultLevel2, AppTextID.MsgLogLevel2)]
        Debug = 2,
        
        [ExtraLevelInfo(AppTextID.MsgResultLevel3, AppTextID.MsgLogLevel3)]
        Info = 3,
        
        [ExtraLevelInfo(AppTextID.MsgResultLevel4, AppTextID.MsgLogLevel4)]
        Warn = 4,
        
        [ExtraLevelInfo(AppTextID.MsgResultLevel5, AppTextID.MsgLogLevel5)]
        Error = 5,
        
        [ExtraLevelInfo(AppTextID.MsgResultLevel6, AppTextID.MsgLogLevel6)]
        Fatal = 6
    }
}
