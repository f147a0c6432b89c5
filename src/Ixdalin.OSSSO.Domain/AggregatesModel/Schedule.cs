/*
 * Schedule aggregate made of week models, each made of time periods. Construction calls
 * CheckIntegrity, which checks the week-model count and then cascades into each week model, which
 * in turn checks its periods, so one invalid period anywhere rejects the whole schedule with
 * InvalidObjectException.
 */
using Ixdalin.OSSSO.Domain.Common;
using Ixdalin.OSSSO.Domain.Exceptions;
using System;
using System.Collections.Generic;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class Schedule : IAggregateRoot
    {
        public Schedule(string name, string description, List<ScheduleWeekModel> weekModels)
        {
            Name = name;
            Description = description;
            WeekModels = weekModels;

            // Runs after all fields are set because the check reads WeekModels.
            CheckIntegrity();
        }

        private Schedule() { }

        public Guid Id { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public List<ScheduleWeekModel> WeekModels { get; private set; }

        /// <summary>
        /// Checks if the object instance creation suffices the imposed constraints.
        /// </summary>
        /// <exception cref="InvalidObjectException">if checks fail</exception>
        public void CheckIntegrity()
        {
            // With the constants at 1 and 2, zero or three week models throw.
            if (WeekModels.Count < Constants.MinNumberOfWeekModels
              || WeekModels.Count > Constants.MaxNumberOfWeekModels)
            {
                throw new InvalidObjectException($"Schedule contains {WeekModels.Count}" +
                  " week models; " +
                  $"however, the allowed range is [{Constants.MinNumberOfWeekModels}, " +
                  $"{Constants.MaxNumberOfWeekModels}]");
            }

            foreach (var weekModel in WeekModels)
            {
                weekModel.CheckIntegrity();
            }
        }
    }
}
