/*
 * Base for updater events; the internal setter lets only this assembly attach the updater.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;

namespace Ixdalin.OSSSO.Domain.Events
{
    public abstract class UpdaterDomainEvent : OsoDomainEvent
    {
        public Updater Updater { get; internal set; }
    }
}
