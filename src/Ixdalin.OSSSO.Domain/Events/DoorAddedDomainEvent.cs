/*
 * Queued by Door.Create once the new door and its group links are set.
 */
namespace Ixdalin.OSSSO.Domain.Events
{
    public class DoorAddedDomainEvent : DoorDomainEvent
    {
    }
}
