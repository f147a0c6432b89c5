/*
 * Base for door events; the internal setter lets only this assembly attach the door.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;

namespace Ixdalin.OSSSO.Domain.Events
{
    public abstract class DoorDomainEvent : OsoDomainEvent
    {
        public Door Door { get; internal set; }
    }
}
