/*
 * Xunit tests for Authorization and CredentialHolderAuthorization. An authorization must keep its
 * door and door-group entries with their schedules by reference and must have a non-empty name. A
 * holder authorization must list each given authorization once and reject a blank holder id, a
 * null list or a window that ends before it starts. It must also cap remaining card validity by
 * both the card validity hours and its validity window. The Authorization helper builds a
 * name-only authorization with no doors or groups, so those cases need no setup.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Ixdalin.OSSSO.Domain.Tests
{
    public class AuthorizationTests
    {
        /// <summary>
        /// The description is null and the door and group arrays are empty; construction succeeds
        /// with these for any non-empty name.
        /// </summary>
        private static Authorization Authorization(string name)
        {
            return new Authorization(name, null, new AuthorizedDoor[0], new AuthorizedDoorGroup[0]);
        }

        [Fact]
        public void Authorization_HoldsItsDoorsAndDoorGroupsWithTheirSchedules()
        {
            var schedule = new Schedule("Always", null, new List<ScheduleWeekModel>
            {
                new ScheduleWeekModel(DaysOfWeek.Monday, new List<ScheduleTimePeriod> { new ScheduleTimePeriod(TimeSpan.Zero, TimeSpan.FromHours(24)) })
            });
            var door = Door.Create(new Site(), 1, "Main", null, TimeSpan.FromSeconds(5), null, new DoorGroup[0]);
            var doorGroup = new DoorGroup { OssSoId = 1, Name = "Staff" };

            var authorization = new Authorization("Staff", "All staff",
                new[] { new AuthorizedDoor { Door = door, Schedule = schedule } },
                new[] { new AuthorizedDoorGroup { DoorGroup = doorGroup, Schedule = schedule, IsToggleEnabled = true } });

            Assert.Same(door, Assert.Single(authorization.Doors).Door);
            Assert.Same(doorGroup, Assert.Single(authorization.DoorGroups).DoorGroup);
            // Both entries must hold the same schedule instance, not a copy.
            Assert.All(new[] { authorization.Doors[0].Schedule, authorization.DoorGroups[0].Schedule }, s => Assert.Same(schedule, s));
        }

        [Fact]
        public void Authorization_RequiresAName()
        {
            // An empty name throws the domain's InvalidObjectException, not an ArgumentException.
            Assert.Throws<InvalidObjectException>(() => Authorization(""));
        }

        [Fact]
        public void CredentialHolderAuthorization_AssignsEachAuthorizationOnce()
        {
            var staff = Authorization("Staff");
            var visitors = Authorization("Visitors");

            // With no from or until bound, the holder has no validity window.
            var holderAuthorization = new CredentialHolderAuthorization("holder-1", new[] { staff, visitors }, null, null, 8);

            Assert.Equal(new[] { staff, visitors }, holderAuthorization.Authorizations);
            // There is one assignment per authorization given.
            Assert.Equal(2, holderAuthorization.AuthorizationAssignments.Count);
            // With neither bound set, the holder counts as valid now.
            Assert.True(holderAuthorization.IsValidNow);
        }

        [Fact]
        public void CredentialHolderAuthorization_RejectsInvalidArguments()
        {
            var authorizations = new[] { Authorization("Staff") };
            var now = DateTimeOffset.UtcNow;

            // The checks differ by argument: an empty holder id gives ArgumentException and a null
            // list gives ArgumentNullException. An until before from gives InvalidObjectException.
            Assert.Throws<ArgumentException>(() => new CredentialHolderAuthorization("", authorizations, null, null, 8));
            Assert.Throws<ArgumentNullException>(() => new CredentialHolderAuthorization("holder-1", null, null, null, 8));
            Assert.Throws<InvalidObjectException>(() => new CredentialHolderAuthorization("holder-1", authorizations, now, now.AddHours(-1), 8));
        }

        /// <summary>
        /// Each row gives bounds in hours from now and the expected remaining validity with an
        /// 8-hour cap. A start one hour ahead gives 0, and an until one hour ago gives 0. An until
        /// 2 hours ahead gives 2, an until 100 hours ahead is capped to 8, and no bounds give 8.
        /// </summary>
        [Theory]
        [InlineData(1.0, null, 0.0)]
        [InlineData(-2.0, -1.0, 0.0)]
        [InlineData(-24.0, 2.0, 2.0)]
        [InlineData(-24.0, 100.0, 8.0)]
        [InlineData(null, null, 8.0)]
        public void GetRemainingCardValidity_IsCappedByTheValidityPeriod(double? fromHours, double? untilHours, double expectedHours)
        {
            var now = DateTimeOffset.UtcNow;
            var holderAuthorization = new CredentialHolderAuthorization("holder-1", new Authorization[0],
                fromHours.HasValue ? now.AddHours(fromHours.Value) : null,
                untilHours.HasValue ? now.AddHours(untilHours.Value) : null,
                8);

            // Time passes between computing now and this call, so the result may fall slightly
            // below the expected value. The range allows 0.01 h, which is 36 seconds.
            Assert.InRange(holderAuthorization.GetRemainingCardValidity().TotalHours, expectedHours - 0.01, expectedHours);
            // In these rows the holder is valid now exactly when some card validity remains.
            Assert.Equal(expectedHours > 0, holderAuthorization.IsValidNow);
        }
    }
}
