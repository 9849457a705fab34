/*
 * Account source choice: zero means undefined, and the two real choices carry display text IDs.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum AccountChoice
    {
        Undefined = 0,

		[DisplayName(AppTextID.共通アカウントを使用する)]
		Master = 1,
		[DisplayName(AppTextID.任意指定)]
		Private = 2,
	}
}
