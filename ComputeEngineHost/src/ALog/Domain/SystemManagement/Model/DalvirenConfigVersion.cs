namespace ALog.Domain.SystemManagement.Model
{
    /// <summary>
    /// Expresses the DalvirenConfig version.
    /// </summary>
    public static class DalvirenConfigVersion
    {
        /// <summary>
        /// Original version. serializable with attribute index.
        /// </summary>
        public const decimal Legacy = (decimal)0;

        /// <summary>
        /// Update config schema
        /// </summary>
        public const decimal V101 = 1.01m;

        /// <summary>
        /// Update config schema
        /// </summary>
        public const decimal V103 = 1.03m;

        /// <summary>
        /// The current version of DalvirenConfigVersion
        /// </summary>
        public const decimal CurrentVersion = V103;
    }
}
