/*
 * Declares the storage contract for schedules. Lookups work by Guid key or by a batch of keys, and
 * the contract also counts schedules. Saving goes through the inherited UnitOfWork.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Common;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public interface IScheduleRepository : IRepository<Schedule>
    {
        /// <summary>
        /// Only a batch query exists here, with no nullable single-id overload.
        /// </summary>
        Task<List<Schedule>> QueryAsync(IEnumerable<Guid> ids, CancellationToken cancellationToken);
        Task<Schedule> FindAsync(Guid id, CancellationToken cancellationToken);
        Schedule Add(Schedule schedule);
        void Update(Schedule scheduleToUpdate);
        void Delete(Schedule schedule);
        /// <summary>
        /// Returns the number of stored schedules as an int.
        /// </summary>
        Task<int> CountAsync(CancellationToken cancellationToken);
    }
}
