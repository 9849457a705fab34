/*
 * Short factories that wrap an AppTextID and its arguments in an AppText, so lookup and formatting
 * happen later.
 */
namespace ALog.Domain.Common.Resources
{
    public static class AppTextIDHelper
    {
        public static AppText _(AppTextID textId, params object[] args) => textId.ToText(args);

        public static AppText ToText(this AppTextID textId, params object[] args) => new AppText(textId, args);
    }
}
