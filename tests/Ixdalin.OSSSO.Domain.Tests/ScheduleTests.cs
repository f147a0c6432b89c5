/*
 * Tests the bounds of Schedule, ScheduleWeekModel and ScheduleTimePeriod. A schedule is accepted
 * with two week models and rejected with zero or three. A week model is likewise rejected with
 * zero or three time periods. A period must lie within one day with its start before its end.
 * Every rejection must be an InvalidObjectException.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Ixdalin.OSSSO.Domain.Tests
{
    public class ScheduleTests
    {
        /// <summary>
        /// A combination of flags is still a constant expression, so it can be const.
        /// </summary>
        private const DaysOfWeek Weekdays = DaysOfWeek.Monday | DaysOfWeek.Tuesday | DaysOfWeek.Wednesday | DaysOfWeek.Thursday | DaysOfWeek.Friday;

        /// <summary>
        /// Builds count identical 08:00-17:00 periods, giving an empty list for 0.
        /// </summary>
        private static List<ScheduleTimePeriod> Periods(int count)
        {
            return Enumerable.Range(0, count).Select(_ => new ScheduleTimePeriod(TimeSpan.FromHours(8), TimeSpan.FromHours(17))).ToList();
        }

        [Fact]
        public void Schedule_HoldsItsWeekModelsAndTimePeriods()
        {
            // An end of exactly 24 hours is accepted as the close of the day.
            var weekdays = new ScheduleWeekModel(Weekdays, new List<ScheduleTimePeriod>
            {
                new ScheduleTimePeriod(TimeSpan.Zero, TimeSpan.FromHours(12)),
                new ScheduleTimePeriod(TimeSpan.FromHours(13), TimeSpan.FromHours(24))
            });
            var weekend = new ScheduleWeekModel(DaysOfWeek.Saturday | DaysOfWeek.Sunday, Periods(1));

            var schedule = new Schedule("Office hours", "Weekdays and weekend", new List<ScheduleWeekModel> { weekdays, weekend });

            // Week models are kept in the order given.
            Assert.Equal(new[] { weekdays, weekend }, schedule.WeekModels);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(3)]
        public void Schedule_RejectsAWeekModelCountOutOfRange(int count)
        {
            // A count of 0 gives an empty list and 3 gives one model too many; both must throw.
            var weekModels = Enumerable.Range(0, count).Select(_ => new ScheduleWeekModel(Weekdays, Periods(1))).ToList();

            Assert.Throws<InvalidObjectException>(() => new Schedule("Office hours", null, weekModels));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(3)]
        public void WeekModel_RejectsATimePeriodCountOutOfRange(int count)
        {
            Assert.Throws<InvalidObjectException>(() => new ScheduleWeekModel(Weekdays, Periods(count)));
        }

        /// <summary>
        /// Each row breaks one rule: a negative start, a negative end, a start of 24 hours, an end
        /// past 24 hours, and an end before the start.
        /// </summary>
        [Theory]
        [InlineData(-1, 1)]
        [InlineData(0, -1)]
        [InlineData(24, 24)]
        [InlineData(0, 24.5)]
        [InlineData(10, 9)]
        public void TimePeriod_RejectsValuesOutOfTheDay(double fromHours, double toHours)
        {
            Assert.Throws<InvalidObjectException>(() => new ScheduleTimePeriod(TimeSpan.FromHours(fromHours), TimeSpan.FromHours(toHours)));
        }
    }
}
