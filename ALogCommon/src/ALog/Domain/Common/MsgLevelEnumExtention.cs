/*
 * Converts MsgLevel values into display strings through the ExtraLevelInfoAttribute on each enum
 * field. Each attribute holds two AppTextID values, one for a result label and one for a log
 * label, and turns them into text through ToRawMessage only when its property is read. Both
 * conversions throw ArgumentException when a level lacks the attribute.
 */
using System;
using System.Linq;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    /// <summary>
    /// MsgLevel用の拡張メソッド
    /// </summary>
    public static class MsgLevelEnumExtensions
    {
        /// <summary>
        /// MsgLevelを照合対象の結果を示す文字列に変換します
        /// </summary>
        public static string ToResultLevel(this MsgLevel value)
        {
            // Reads the attribute of the field whose name matches the value; the ThrowIf guard
            // stops a null attribute before ResultLevel is read.
            return ((ExtraLevelInfoAttribute)value.GetType()
                    .GetField(value.ToString())
                    .GetCustomAttributes(typeof(ExtraLevelInfoAttribute), false)
                    .Cast<ExtraLevelInfoAttribute>().FirstOrDefault()).ThrowIf(a => a == null, new ArgumentException("ExtraLevelInfoAttribute not defined."))
                  .ResultLevel;
        }

        /// <summary>
        /// MsgLevelをログ出力用の文字列に変換します
        /// </summary>
        public static string ToLogLevel(this MsgLevel value)
        {
            return ((ExtraLevelInfoAttribute)value.GetType()
                    .GetField(value.ToString())
                    .GetCustomAttributes(typeof(ExtraLevelInfoAttribute), false)
                    .Cast<ExtraLevelInfoAttribute>().FirstOrDefault()).ThrowIf(a => a == null, new ArgumentException("ExtraLevelInfoAttribute not defined."))
                  .LogLevel;
        }

        /// <summary>
        /// オブジェクトを検査して条件が真の場合は指定の例外オブジェクトをスローし、偽の場合はオブジェクトを返します
        /// </summary>
        private static T ThrowIf<T>(this T value, Func<T, bool> predicate, Exception exception)
        {
            if (predicate.Invoke(value)) throw exception;
            return value;
        }
    }

    /// <summary>
    /// MsgLevel用の拡張属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class ExtraLevelInfoAttribute : Attribute
    {
        /// <summary>
        /// 結果を示す属性情報
        /// </summary>
        private readonly AppTextID resultLevel;

        /// <summary>
        /// ログを示す属性情報
        /// </summary>
        private readonly AppTextID logLevel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="resultLv"></param>
        /// <param name="logLv"></param>
        public ExtraLevelInfoAttribute(AppTextID resultLv, AppTextID logLv)
        {
            this.resultLevel = resultLv;
            this.logLevel = logLv;
        }

        /// <summary>
        /// 結果を示す属性情報
        /// </summary>
        public string ResultLevel
        {
            get
            {
                // ToRawMessage runs on every read, so the returned text is whatever the AppTextID
                // resolves to at that moment, not at attribute creation.
                return this.resultLevel.ToRawMessage();
            }
        }

        /// <summary>
        /// ログを示す属性情報
        /// </summary>
        public string LogLevel
        {
            get
            {
                return this.logLevel.ToRawMessage();
            }
        }
    }
}
