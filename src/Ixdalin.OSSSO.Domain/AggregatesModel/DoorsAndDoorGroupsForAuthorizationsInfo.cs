/*
 * Holds a count of doors and door groups and a per-card maximum.
 */
namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class DoorsAndDoorGroupsForAuthorizationsInfo
    {
        public int NumberOfDoorsAndDoorGroups { get; set; }
        public int MaxNumberOfDoorsAndDoorGroupsPerCard { get; set; }
    }
}
