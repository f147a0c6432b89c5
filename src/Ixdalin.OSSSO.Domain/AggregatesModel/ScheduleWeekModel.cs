/*
 * Week model pairing a set of weekdays with 1 to 2 time periods; construction checks the period
 * count and each period, and Schedule.CheckIntegrity runs the same check again.
 */
using Ixdalin.OSSSO.Domain.Exceptions;
using System;
using System.Collections.Generic;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    /// <summary>
    /// Bit flags, one per day, so days combine with OR: Monday | Friday is 1 + 16 = 17.
    /// </summary>
    [Flags]
    public enum DaysOfWeek
    {
        Monday = 1 << 0,
        Tuesday = 1 << 1,
        Wednesday = 1 << 2,
        Thursday = 1 << 3,
        Friday = 1 << 4,
        Saturday = 1 << 5,
        Sunday = 1 << 6
    }

    public class ScheduleWeekModel
    {
        public ScheduleWeekModel(DaysOfWeek daysOfWeek, List<ScheduleTimePeriod> timePeriods)
        {
            DaysOfWeek = daysOfWeek;
            TimePeriods = timePeriods;

            CheckIntegrity();
        }

        private ScheduleWeekModel() { }

        public Guid Id { get; private set; }
        public DaysOfWeek DaysOfWeek { get; private set; }
        /// <summary>
        /// Getter only, so the list is assigned solely in the constructor; its contents stay
        /// mutable.
        /// </summary>
        public List<ScheduleTimePeriod> TimePeriods { get; }

        /// <summary>
        /// Checks if the object instance creation suffices the imposed constraints.
        /// </summary>
        /// <exception cref="InvalidObjectException">if checks fail</exception>
        public void CheckIntegrity()
        {
            if (TimePeriods.Count < Constants.MinNumberOfTimePeriodsPerWeekModel || TimePeriods.Count > Constants.MaxNumberOfTimePeriods) 
                throw new InvalidObjectException($"Week model {this.Id} contains {TimePeriods.Count}" +
                  " time periods; " +
                  $"however, the allowed range is [{Constants.MinNumberOfTimePeriodsPerWeekModel}, " +
                  $"{Constants.MaxNumberOfTimePeriods}]");

            // Each period is rechecked, re-running ScheduleTimePeriod validation even though its
            // constructor already did it.
            foreach (var timePeriod in TimePeriods)
            {
                timePeriod.CheckIntegrity();
            }
        }
    }
}
