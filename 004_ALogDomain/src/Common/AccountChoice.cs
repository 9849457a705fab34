using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum AccountChoice
    {
        Undefined = 0,

		[DisplayName(AppTextID.AccountSettings_MasterAccount)]
		Master = 1,
		[DisplayName(AppTextID.AccountSettings_PrivateAccount)]
		Private = 2,
	}
}
