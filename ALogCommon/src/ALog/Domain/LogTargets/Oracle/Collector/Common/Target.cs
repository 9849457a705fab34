namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    /// <summary>
    /// ターゲット管理DB Element番号　列挙型
    /// </summary>
    public enum  Target : uint
    {
        vTARGETLIST_END = 0U,          //!<TargetList終了
        vTARGETDB,                   //!<ターゲットDB情報
        vTARGETDB_END,               //!<ターゲットDB情報終了
        vACCOUNT,                    //!<特権ユーザ情報
        vACCOUNT_END,                //!<特権ユーザ情報終了
        vFTP,                        //!<FTP転送情報
        vFTP_END,                    //!<FTP転送情報終了
    }
}
