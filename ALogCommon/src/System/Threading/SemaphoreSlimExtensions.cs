/*
 * Releases a SemaphoreSlim once. If the count is already at its maximum, the
 * SemaphoreFullException is caught and only written to the debug output, so an extra release
 * raises no error.
 */
using System.Threading;

namespace System.Threading
{
    public static class SemaphoreSlimExtensions
    {
        /// <summary>
        /// Releaseを例外処理込みで行う。
        /// 解放数が敷居値に達していると、Semaphoreの例外処理は、この処理に細かい制御を加えることが出来ないため、
        /// 安全なリリース関数を代わりに提供する。
        /// </summary>
        /// <param name="sema"></param>
        public static void SafeRelease(this SemaphoreSlim sema)
        {
            try
            {
                sema.Release();
            }
            catch(System.Threading.SemaphoreFullException)
            {
                System.Diagnostics.Debug.WriteLine("想定内例外　敷居値を超えた解放");
            }

        }

    }
}
