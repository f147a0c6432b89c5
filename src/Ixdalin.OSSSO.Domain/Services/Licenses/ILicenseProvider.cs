using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.Services.Licenses
{
    /// <summary>
    /// Interface for license provider.
    /// </summary>
    public interface ILicenseProvider
    {
        /// <summary>
        /// Get the license values for specific license key.
        /// </summary>
        Task<Dictionary<string, string>> GetLicenseValuesAsync(IEnumerable<string> keys, CancellationToken cancellationToken);
    }
}
