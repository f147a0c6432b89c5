/*
 * Queued by Updater.Update and by Updater.MarkAsInitialized, both on the same updater.
 */
namespace Ixdalin.OSSSO.Domain.Events
{
    public class UpdaterModifiedDomainEvent : UpdaterDomainEvent
    {
    }
}
