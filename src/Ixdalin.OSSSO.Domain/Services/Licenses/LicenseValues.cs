/*
 * Parsed license values: whether the feature is licensed and the lock limit.
 */
namespace Ixdalin.OSSSO.Domain.Services.Licenses
{
    public class LicenseValues
    {
        public bool IsFeatureLicensed { get; set; }
        public int MaxNumberOfLocks { get; set; }
    }
}
