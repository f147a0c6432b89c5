/*
 * Declares the storage contract for updaters. These are keyed by int rather than Guid and can also
 * be found by network endpoint. Add, Update and Delete are synchronous, and saving goes through
 * the inherited UnitOfWork.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Common;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public interface IUpdaterRepository : IRepository<Updater>
    {
        /// <summary>
        /// Gets all updaters with spezific id
        /// </summary>
        Task<List<Updater>> QueryAsync(IList<int> ids, CancellationToken cancellationToken);
        /// <summary>
        /// Updaters use an int key, unlike the Guid keys of the other aggregates here.
        /// </summary>
        Task<Updater> FindAsync(int id, CancellationToken cancellationToken);
        /// <summary>
        /// IPEndPoint carries both an IP address and a port, so the lookup uses the pair.
        /// </summary>
        Task<Updater> FindByIpEndPointAsync(IPEndPoint ipEndPoint, CancellationToken cancellationToken);
        Updater Add(Updater updater);
        void Update(Updater updater);
        void Delete(Updater updater);
    }
}
