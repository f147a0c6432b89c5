/*
 * Declares the license checks used by the domain, covering the license values and door creation
 * limits.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.Services.Licenses
{
    public interface ILicenseService
    {
        Task<LicenseValues> GetLicenseValuesAsync(CancellationToken cancellationToken);
        /// <summary>
        /// Takes the number of doors about to be added, so the check covers the planned total
        /// rather than only the current count.
        /// </summary>
        Task<bool> IsCreationOfDoorsAllowedAsync(int numberToAdd, CancellationToken cancellationToken);
    }
}
