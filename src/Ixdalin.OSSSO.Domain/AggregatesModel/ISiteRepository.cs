/*
 * Declares the storage contract for sites. Lookups work by Guid key, by a nullable id, or by an
 * integer site id. Add, Update and Delete are synchronous, and saving goes through the inherited
 * UnitOfWork.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Common;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public interface ISiteRepository : IRepository<Site>
    {
        Task<List<Site>> QueryAsync(Guid? id, CancellationToken cancellationToken);
        Task<Site> FindAsync(Guid id, CancellationToken cancellationToken);
        Task<Site> GetBySiteIdAsync(int siteId, CancellationToken cancellationToken);
        Site Add(Site site);
        void Update(Site site);
        void Delete(Site site);
    }
}
