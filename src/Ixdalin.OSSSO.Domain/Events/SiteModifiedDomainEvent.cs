/*
 * Queued by Site.Update after copying values and normalizing card settings.
 */
namespace Ixdalin.OSSSO.Domain.Events
{
    public class SiteModifiedDomainEvent : SiteDomainEvent
    {
    }
}
