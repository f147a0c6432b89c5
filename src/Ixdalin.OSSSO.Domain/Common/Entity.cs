/*
 * Base class that collects MediatR notifications as pending domain events; the list is created on
 * first add.
 */
using System.Collections.Generic;
using MediatR;

namespace Ixdalin.OSSSO.Domain.Common
{
    public abstract class Entity
    {
        private List<INotification> _domainEvents;
        /// <summary>
        /// Null until the first AddDomainEvent call; RemoveDomainEvent and ClearDomainEvents do
        /// nothing before then.
        /// </summary>
        public IReadOnlyCollection<INotification> DomainEvents => _domainEvents?.AsReadOnly();

        public void AddDomainEvent(INotification eventItem)
        {
            _domainEvents ??= new List<INotification>();
            _domainEvents.Add(eventItem);
        }

        public void RemoveDomainEvent(INotification eventItem)
        {
            _domainEvents?.Remove(eventItem);
        }

        public void ClearDomainEvents()
        {
            _domainEvents?.Clear();
        }
    }
}
