/*
 * Persistence contract for Authorization aggregates, extending IRepository: asynchronous lookups
 * by one id or a set of ids with cancellation, and synchronous add, update and delete.
 */
using Ixdalin.OSSSO.Domain.Common;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public interface IAuthorizationRepository : IRepository<Authorization>
    {
        Task<List<Authorization>> QueryAsync(
           IEnumerable<Guid> ids,
           CancellationToken cancellationToken);

        Task<Authorization> FindAsync(
          Guid id,
          CancellationToken cancellationToken);

        Authorization Add(Authorization authorizationToAdd);
        void Update(Authorization authorizationToUpdate);
        void Delete(Authorization authorizationToDelete);
    }
}
