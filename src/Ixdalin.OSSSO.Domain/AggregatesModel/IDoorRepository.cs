/*
 * Declares the storage contract for doors. Lookups work by Guid key, by a batch of keys, or by an
 * integer door id together with a site id. It also counts all doors, and saving goes through the
 * inherited UnitOfWork.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Common;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public interface IDoorRepository : IRepository<Door>
    {
        Task<List<Door>> QueryAsync(Guid? id, CancellationToken cancellationToken);
        /// <summary>
        /// The batch overload returns a read-only list, unlike the List returned for a single
        /// nullable id.
        /// </summary>
        Task<IReadOnlyList<Door>> QueryAsync(IEnumerable<Guid> ids, CancellationToken cancellationToken);
        Task<Door> FindAsync(Guid id, CancellationToken cancellationToken);
        Task<Door> GetByDoorIdAsync(int doorId, int siteId, CancellationToken cancellationToken);
        Door Add(Door door);
        void Update(Door door);
        void Delete(Door door);
        /// <summary>
        /// Returns the total door count without loading the doors.
        /// </summary>
        Task<int> GetNumberOfDoorsAsync(CancellationToken cancellationToken);
    }
}
