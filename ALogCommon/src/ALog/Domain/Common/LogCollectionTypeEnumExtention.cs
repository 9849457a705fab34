/*
 * Gives each WindowsEventLogExportType value the name from the ExtensionNameAttribute on its enum
 * field. GetExtentionName passes the value to a static FlyweightConverter built around SearchName,
 * and SearchName does the reflection lookup.
 */
using System;
using System.Linq;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.Common
{
    public static class LogCollectionTypeEnumExtention
    {
        /// <summary>
        /// 拡張DL対象イベントログ定義を取得
        /// </summary>
        private static readonly FlyweightConverter<WindowsEventLogExportType, string> KeyEnumToNameMap
            = new FlyweightConverter<WindowsEventLogExportType, string>(SearchName);

        /// <summary>
        /// WindowsEventLogExportTypeから名称を取得する
        /// </summary>
        /// <param name="di">WindowsEventLogExportType</param>
        /// <returns>名称</returns>
        private static string SearchName(WindowsEventLogExportType di)
        {
            // Finds the field named by the value's ToString and takes the first
            // ExtensionNameAttribute on it; a field without one yields an empty string instead of
            // an error.
            var attribute = di.GetType().GetField(di.ToString())
                                        .GetCustomAttributes(typeof(ExtensionNameAttribute), false)
                                        .Cast<ExtensionNameAttribute>().FirstOrDefault();

            if(attribute == null)
            {
                return string.Empty;
            }

            return attribute.Name;
        }

        /// <summary>
        /// インスタンスから対象ログ名称を取得する
        /// </summary>
        /// <param name="key">WindowsEventLogExportType</param>
        /// <returns>名称</returns>
        public static string GetExtentionName(this WindowsEventLogExportType key)
        {
            return KeyEnumToNameMap.Convert(key);
        }
    }
}
