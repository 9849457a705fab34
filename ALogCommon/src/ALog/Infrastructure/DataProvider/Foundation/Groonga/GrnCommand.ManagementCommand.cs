/*
 * Wraps three Groonga management commands, each sent through the class's server access helpers; a
 * nonzero return code in the reply header raises an exception carrying the header's error message.
 */
using System;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        public void Thread_limit(int maxThread)
        {
            // The thread count goes as one text parameter named max.
            var param = ConvertSingleParam("max", maxThread.ToString());
            var result = AccessServer("thread_limit", param, 600000);

            if (result[0][0] != 0)
            {
                throw new Exception(result[0][3]);
            }
        }

        public void DatabaseUnmap()
        {
            var result = AccessServerNonParameter("database_unmap", 600000);
            if (result[0][0] != 0)
            {
                throw new Exception(result[0][3]);
            }
        }

        public int GetCacheLimit()
        {
            var result = AccessServerNonParameter("cache_limit", 600000);
            if (result[0][0] != 0)
            {
                throw new Exception(result[0][3]);
            }
            // The cache limit is the reply element after the header.
            return result[1];
        }
    }
}
