namespace ALog.Domain.Common
{
    public static class TargetServerTypeExtensions
    {
        /// <summary>
        /// The short product name is the display name the member carries.
        /// </summary>
        public static string ToShortProductName(this TargetServerType serverType)
        {
            return DisplayNameAttribute.GetName(serverType);
        }
    }
}
