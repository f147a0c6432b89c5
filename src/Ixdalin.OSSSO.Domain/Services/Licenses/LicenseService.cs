/*
 * Reads license values from a provider and combines them with the door count from the door
 * repository to decide whether more doors may be created.
 */
namespace Ixdalin.OSSSO.Domain.Services.Licenses
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using AggregatesModel;

    public class LicenseService : ILicenseService
    {
        private readonly ILicenseProvider _licenseProvider;
        private readonly IDoorRepository _doorRepository;

        public LicenseService(
            ILicenseProvider licenseProvider,
            IDoorRepository doorRepository)
        {
            _licenseProvider = licenseProvider ?? throw new ArgumentNullException(nameof(licenseProvider));
            _doorRepository = doorRepository ?? throw new ArgumentNullException(nameof(doorRepository));
        }

        public async Task<LicenseValues> GetLicenseValuesAsync(CancellationToken cancellationToken)
        {
            var licenseValues = await _licenseProvider.GetLicenseValuesAsync(new[]
            {
                "IsOSOActive",
                "MaxNoOfLocks"
            }, cancellationToken);

            // Both values arrive as strings; bool.Parse and int.Parse throw FormatException on
            // text they cannot read.
            return new LicenseValues
            {
                IsFeatureLicensed = bool.Parse(licenseValues["IsOSOActive"]),
                MaxNumberOfLocks = int.Parse(licenseValues["MaxNoOfLocks"]),
            };
        }

        public async Task<bool> IsCreationOfDoorsAllowedAsync(
            int numberToAdd,
            CancellationToken cancellationToken)
        {
            var licenseValues = await GetLicenseValuesAsync(cancellationToken);
            var numberOfDoors = await _doorRepository.GetNumberOfDoorsAsync(cancellationToken);
            // The awaits run in sequence, license first, then the door count. Example: 8 doors, 2
            // to add and a limit of 10 gives 10 ≤ 10, allowed; adding 3 is refused.
            return numberOfDoors + numberToAdd <= licenseValues.MaxNumberOfLocks;
        }
    }
}
