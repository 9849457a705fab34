using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class AccountInfo
    {
        /// <summary>
        /// アカウント情報（ユーザ名）
        /// </summary>
        public String User = null;

        /// <summary>
        /// アカウント情報（パスワード）
        /// </summary>
        public String PW = null;
    }
}
