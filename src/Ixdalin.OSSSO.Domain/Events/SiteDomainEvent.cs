/*
 * Base for site events; the internal setter lets only this assembly attach the site.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;

namespace Ixdalin.OSSSO.Domain.Events
{
    public abstract class SiteDomainEvent : OsoDomainEvent
    {
        public Site Site { get; internal set; }
    }
}
