/*
 * Queued by Updater.Remove, which changes no updater state itself.
 */
namespace Ixdalin.OSSSO.Domain.Events
{
    public class UpdaterRemovedDomainEvent : UpdaterDomainEvent
    {
    }
}
