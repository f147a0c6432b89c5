/*
 * Queued by Updater.Create with the new updater and its random key.
 */
namespace Ixdalin.OSSSO.Domain.Events
{
    public class UpdaterAddedDomainEvent : UpdaterDomainEvent
    {
    }
}
