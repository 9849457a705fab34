/*
 * Sets the process-wide default UI culture or formatting culture; these defaults apply to threads
 * that have not set their own culture explicitly.
 */
using System.Globalization;
using System.Resources;

namespace System.Globalization
{
    public static class CultureInfoExtensions
    {
        /// <summary>
        /// 表示種づけ用のカルチャをセットする。
        /// </summary>
        /// <param name="culture"></param>
        public static void SetDefaultThreadCurrentUICulture(this CultureInfo culture)
        {
            CultureInfo.DefaultThreadCurrentUICulture = culture;

        }

        public static void SetDefaultThreadCurrentCulture(this CultureInfo culture)
        {
            CultureInfo.DefaultThreadCurrentCulture = culture;
        }
    }
}
