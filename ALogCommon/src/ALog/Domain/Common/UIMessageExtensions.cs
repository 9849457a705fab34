/*
 * Looks up UI message text by resource id and fills in format arguments; outside debug builds it
 * returns null instead of throwing.
 */
namespace ALog.Domain.Common
{
    using System;
    using System.Diagnostics;
    using ALog.Domain.Common.Resources;
    using System.Resources;

    public static class UIMessageExtensions
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(UIMessageResource));

        public static string GetString(string id, params object[] formatArgs)
        {
            try
            {
                var msg = ResourceManager.GetString(id);

                //リソースにメッセージが存在しない場合は例外ではないのでnullを返す
                if (String.IsNullOrEmpty(msg))
                {
                    return msg;
                }

                // A template whose placeholders exceed formatArgs throws FormatException here, and
                // the catch below handles it.
                var s = string.Format(msg, formatArgs);

                return s;
            }
            catch (Exception e)
            {
                // Conditional("DEBUG") removes this call from builds without DEBUG, so only debug
                // builds rethrow; other builds return null.
                ThrowExceptionIfDebug(e);
                return null;
            }
        }

        //デバッグモードでメッセージが見つからない場合は例外とする
        [Conditional("DEBUG")]
        private static void ThrowExceptionIfDebug(Exception ex)
        {
            throw ex;
        }
    }
}
