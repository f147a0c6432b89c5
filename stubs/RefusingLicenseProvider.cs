// Stand-in for the licence server: it always refuses, for every key and every caller.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Services.Licenses;

namespace Ixdalin.OSSSO.Stubs
{
    public class RefusingLicenseProvider : ILicenseProvider
    {
        public Task<Dictionary<string, string>> GetLicenseValuesAsync(IEnumerable<string> keys, CancellationToken cancellationToken)
        {
            var licenseValues = new Dictionary<string, string>();
            foreach (var key in keys)
            {
                licenseValues[key] = key == LicenseKeys.MaxNoOfLocks ? "0" : "False";
            }

            return Task.FromResult(licenseValues);
        }
    }
}
