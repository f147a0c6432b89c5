/*
 * Ties each repository to an aggregate root type and exposes a shared unit of work.
 */
namespace Ixdalin.OSSSO.Domain.Common
{
    public interface IRepository<T> where T : IAggregateRoot
    {
        IUnitOfWork UnitOfWork { get; }
    }
}
