/*
 * Turns MessageID values into texts using metadata on their enum fields and resource lookups. The
 * level comes from the ExtraInfoAttribute on each field, the message text from MessageResource
 * keyed by the enum name, and the solution text from SolutionMessage. Solutions exist only for
 * Error level and above, where a per-ID solution is formatted around the default solution message.
 */
using ALog.Domain.Common.Resources;
using System;
using System.Linq;

namespace ALog.Domain.Common
{
    /// <summary>
    /// MessageID用の拡張メソッドを提供します
    /// </summary>
    public static class MessageIDExtensions
    {
        /// <summary>
        /// メッセージレベルを取得します
        /// </summary>
        public static MsgLevel ToMsgLevel(this MessageID id)
        {
            // A field without ExtraInfoAttribute makes FirstOrDefault return null, and ThrowIf
            // turns that into an ArgumentException before MsgLevel is read.
            return ((ExtraInfoAttribute)typeof(MessageID).GetField(id.ToString())
                    .GetCustomAttributes(typeof(ExtraInfoAttribute), false)
                    .Cast<ExtraInfoAttribute>().FirstOrDefault()).ThrowIf(attr => attr == null, new ArgumentException("found MessageID value without ExtraInfoAttribute!"))
                    .MsgLevel;
        }

        /// <summary>
        /// メッセージを返します
        /// </summary>
        public static string ToMessage(this MessageID id, params object[] args)
        {
            // With no arguments, ten empty strings fill placeholders {0} to {9}, so a template
            // such as "{0} failed" becomes " failed" instead of throwing FormatException.
            object[] safeArgs = { "", "", "", "", "", "", "", "", "", "" };

            if (args.Length == 0)
            {
                return string.Format(MessageResource.ResourceManager.GetString(id.ToString()), safeArgs);
            }
            else
            {
                // Supplied arguments are passed as they are, so they must cover every placeholder
                // the resource text uses.
                return string.Format(MessageResource.ResourceManager.GetString(id.ToString()), args);
            }
        }

        /// <summary>
        /// メッセージ ID を含んだフルメッセージを返します
        /// </summary>
        public static string ToMessageFull(this MessageID id, params object[] args)
        {
            return string.Format("{0}: {1}", id.ToString(), id.ToMessage(args));
        }

        /// <summary>
        /// ソリューションメッセージを返します
        /// </summary>
        /// <returns></returns>
        public static string ToSolution(this MessageID id)
        {
            // Levels below Error have no solution, so an empty string is returned without a
            // resource lookup.
            if (id.ToMsgLevel() < MsgLevel.Error) { return ""; }

            var privateSolution = id.ToPrivateSolution();
            if (string.IsNullOrEmpty(privateSolution))
            {
                return AppTextID.DefaultSolutionMessage.ToMessage();
            }
            else
            {
                // The per-ID solution is itself a format string whose {0} receives the default
                // solution message.
                return string.Format(privateSolution, AppTextID.DefaultSolutionMessage.ToMessage());
            }
        }

        /// <summary>
        /// プライベートのソリューションメッセージを返します
        /// </summary>
        /// <returns></returns>
        public static string ToPrivateSolution(this MessageID id)
        {
            if (id.ToMsgLevel() < MsgLevel.Error) { return ""; }

            return SolutionMessage.ResourceManager.GetString(id.ToString());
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
    /// MessageID用の拡張属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class ExtraInfoAttribute : Attribute
    {
        /// <summary>
        /// メッセージレベル
        /// </summary>
        public MsgLevel MsgLevel { get; private set; }

        /// <summary>
        /// 利用可能メッセージ引数数
        /// </summary>
        public int ParamCount { get; private set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ExtraInfoAttribute(MsgLevel exName, int paramCount = 0)
        {
            this.MsgLevel = exName;
            this.ParamCount = paramCount;
        }
    }
}
