/*
 * Declares the storage contract for door groups. Lookups work by Guid key, by a set of keys, or by
 * an integer door group id paired with a site id. Changes go through the UnitOfWork inherited from
 * IRepository.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Common;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public interface IDoorGroupRepository : IRepository<DoorGroup>
    {
        Task<List<DoorGroup>> QueryAsync(Guid? id, CancellationToken cancellationToken);
        /// <summary>
        /// This batch overload takes many Guid keys and returns all matches in one list.
        /// </summary>
        Task<List<DoorGroup>> QueryAsync(IEnumerable<Guid> doorGroupIds, CancellationToken cancellationToken);
        Task<DoorGroup> FindAsync(Guid id, CancellationToken cancellationToken);
        /// <summary>
        /// The integer door group id is read together with a site id, separately from the Guid key.
        /// </summary>
        Task<DoorGroup> GetByDoorGroupIdAsync(int doorGroupId, int siteId, CancellationToken cancellationToken);
        DoorGroup Add(DoorGroup doorGroup);
        void Update(DoorGroup doorGroup);
        void Delete(DoorGroup doorGroup);
    }
}
