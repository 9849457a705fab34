/*
 * Holds either a resource ID or a literal text or format, together with its arguments, and builds
 * the final string only when ToString runs. On the ID path it calls AppTextID.ToMessage, so the
 * culture is chosen at formatting time. On the literal path it runs string.Format when arguments
 * were given and otherwise returns the text as it is.
 */
using System;

namespace ALog.Domain.Common.Resources
{
    [Serializable]
    public class AppText : IAppText, IFormattable
    {
        // AppText.EmptyをOneTimeSettingに設定した時にFieldにEmptyインスタンスが入ることを前提としている
        public static AppText Empty { get; } = new AppText("");

        private readonly string text;
        private readonly AppTextID? textId;
        private readonly object[] args;

        public AppText(AppTextID textId, params object[] args)
        {
            this.textId = textId;
            this.args = args;
        }

        public AppText(string text)
        {
            this.text = text;
            this.args = null;
        }

        public AppText(string format, params object[] args)
        {
            this.text = format;
            this.args = args;
        }

        public override string ToString() => this.ToString((string)null, (IFormatProvider)null);
        public string ToString(IFormatProvider formatProvider) => this.ToString((string)null, formatProvider);

        /// <summary>
        /// On the ID path a CultureInfo provider selects the message culture, while any other
        /// provider or null leaves the current culture; the literal path always formats with the
        /// current culture.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            if (this.textId.HasValue)
            {
                if (formatProvider is System.Globalization.CultureInfo cultrueInfo)
                {
                    return this.textId.Value.ToMessage(cultrueInfo, this.args);
                }

                return this.textId.Value.ToMessage(this.args);
            }
            else
            {
                if (this.args != null)
                {
                    return string.Format(this.text, this.args);
                }

                return this.text;
            }
        }
    }
}
