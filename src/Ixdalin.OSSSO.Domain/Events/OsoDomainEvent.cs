/*
 * Common base that makes each domain event a MediatR notification accepted by
 * Entity.AddDomainEvent.
 */
using MediatR;

namespace Ixdalin.OSSSO.Domain.Events
{
    public abstract class OsoDomainEvent : INotification
    {

    }
}
