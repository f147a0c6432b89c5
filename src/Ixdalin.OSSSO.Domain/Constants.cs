/*
 * Fixed limits and defaults; the schedule checks use the week-model and time-period bounds, each
 * allowing 1 to 2 entries.
 */
namespace Ixdalin.OSSSO.Domain
{
    public class Constants
    {
        public const int MinNumberOfWeekModels = 1;
        public const int MaxNumberOfWeekModels = 2;
        public const int MinNumberOfTimePeriodsPerWeekModel = 1;
        public const int MaxNumberOfTimePeriods = 2;
        public const int MaxNumberOfSchedules = 3;
        public const int MaxNumberOfDoorInfo = 72;

        public const int DefaultOssSoSiteId = 1;
    }
}
