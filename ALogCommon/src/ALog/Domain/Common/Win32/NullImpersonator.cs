namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// Null偽装処理
    /// </summary>
    public class NullImpersonator : IImpersonator
    {
        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 偽装ログイン
        /// </summary>
        /// <param name="logonType">ログインタイプ</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Impersonate(ImpersonateLoginAPI.LogonType logonType)
        {
            //正常終了
            return true;
        }
    }
}
