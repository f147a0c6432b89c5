/*
 * A time-of-day span within one day, stored as two TimeSpans and checked on construction: From
 * must lie in [0, 24h), To in [0, 24h], and From must not exceed To. Violations throw
 * InvalidObjectException naming the offending bound.
 */
using Ixdalin.OSSSO.Domain.Exceptions;
using System;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class ScheduleTimePeriod
    {
        public ScheduleTimePeriod(TimeSpan from, TimeSpan to)
        {
            From = from;
            To = to;

            // The check runs in the constructor, so a period with bad bounds is never returned to
            // the caller.
            CheckIntegrity();
        }

        public Guid Id { get; private set; }
        public TimeSpan From { get; private set; }
        public TimeSpan To { get; private set; }

        /// <summary>
        /// Checks if the object instance creation suffices the imposed constraints.
        /// For example, the From value of a time period cannot be
        /// greater than the To value.
        /// </summary>
        /// <exception cref="InvalidObjectException">if checks fail</exception>
        public void CheckIntegrity()
        {
            if (From < TimeSpan.Zero)
            {
                throw new InvalidObjectException($"Time period has a " +
                    $"'{nameof(From)}' value {From} " +
                    $"smaller than 0");
            }
            if (To < TimeSpan.Zero)
            {
                throw new InvalidObjectException($"Time period has a " +
                    $"'{nameof(To)}' value {To} " +
                    $"smaller than 0");
            }
            // From equal to 24 hours is rejected, so 24:00–24:00 fails, while To may be exactly 24
            // hours, so 22:00–24:00 reaches the end of the day.
            if (From >= TimeSpan.FromHours(24))
            {
                throw new InvalidObjectException($"Time period has a " +
                    $"'{nameof(From)}' value {From} " +
                    $"exceeding or equal to 24 hours");
            }
            if (To > TimeSpan.FromHours(24))
            {
                throw new InvalidObjectException($"Time period has a " +
                    $"'{nameof(To)}' value exceeding 24 hours");
            }
            // Equal bounds pass, so a zero-length period such as 10:00–10:00 is accepted.
            if (From > To)
            {
                throw new InvalidObjectException($"Time period has a " +
                    $"'{nameof(From)}' value {From} " +
                    $"greater than the " +
                    $"'{nameof(To)}' value {To}");
            }
        }
    }
}
