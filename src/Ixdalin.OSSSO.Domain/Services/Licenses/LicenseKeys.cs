namespace Ixdalin.OSSSO.Domain.Services.Licenses
{
    /// <summary>
    /// License keys.
    /// </summary>
    public static class LicenseKeys
    {
        /// <summary>
        /// The key for feature license.
        /// </summary>
        public const string IsFeatureLicensed = "IsOSOActive";

        /// <summary>
        /// The key for maximum number of locks.
        /// </summary>
        public const string MaxNoOfLocks = "MaxNoOfLocks";
    }
}
