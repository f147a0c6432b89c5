/*
 * Declares a disposable unit of work whose single asynchronous call saves pending entity changes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.Common
{
    public interface IUnitOfWork : IDisposable
    {
        Task SaveEntitiesAsync(CancellationToken cancellationToken = default);
    }
}
