using System;

namespace System
{
    public static class VersionExtensions
    {
        /// <summary>
        /// Revision未指定データを正しく文字列化できないため、回避する
        /// </summary>
        /// <param name="appVer"></param>
        /// <returns></returns>
        public static string ToDisplayFormat(this Version appVer)
        {
            if (1 <= appVer.Revision)
            {
                return string.Format("{0}.{1}.{2}.{3}", appVer.Major, appVer.Minor, appVer.Build, appVer.Revision);
            }
            else
            {
                return string.Format("{0}.{1}.{2}", appVer.Major, appVer.Minor, appVer.Build);
            }
        }
    }
}
