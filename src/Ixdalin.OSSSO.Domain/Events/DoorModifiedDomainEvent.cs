/*
 * Queued by Door.UpdateDoor after the door's fields and any group links change.
 */
namespace Ixdalin.OSSSO.Domain.Events
{
    public class DoorModifiedDomainEvent : DoorDomainEvent
    {
    }
}
