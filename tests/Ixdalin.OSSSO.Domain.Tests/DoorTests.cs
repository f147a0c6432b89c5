/*
 * Tests Door.Create and Door.UpdateDoor. Creation must link the door to its site and give one
 * DoorGroupDoor per group, each pointing back at the door, and raise one DoorAddedDomainEvent.
 * Updating must replace the fields and match groups by OssSoId, keeping existing links and raising
 * DoorModifiedDomainEvent. It must leave the groups alone when the overload without groups is
 * used. Site and name are required in both. Every door starts from CreateDoor, with groups 1 and
 * 2.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Events;
using System;
using System.Linq;
using Xunit;

namespace Ixdalin.OSSSO.Domain.Tests
{
    public class DoorTests
    {
        /// <summary>
        /// Xunit creates a new test class instance for each test, so every test gets its own site.
        /// </summary>
        private readonly Site _site = new Site { OssSoId = 1, Name = "Site" };

        /// <summary>
        /// Each call returns a new DoorGroup object, so UpdateDoor cannot match groups by
        /// reference.
        /// </summary>
        private static DoorGroup Group(ushort ossSoId)
        {
            return new DoorGroup { OssSoId = ossSoId, Name = $"Group {ossSoId}" };
        }

        private static ushort[] GroupIds(Door door)
        {
            // Sorting makes the comparison independent of the order of the links.
            return door.DoorGroupDoors.Select(x => x.DoorGroup.OssSoId).OrderBy(x => x).ToArray();
        }

        private Door CreateDoor()
        {
            return Door.Create(_site, 7, "Main", "Entrance", TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(30), new[] { Group(1), Group(2) });
        }

        [Fact]
        public void Create_AddsTheDoorWithItsGroups()
        {
            var door = CreateDoor();

            Assert.Same(_site, door.Site);
            Assert.Equal(new ushort[] { 1, 2 }, GroupIds(door));
            Assert.All(door.DoorGroupDoors, x => Assert.Same(door, x.Door));
            Assert.Same(door, Assert.IsType<DoorAddedDomainEvent>(Assert.Single(door.DomainEvents)).Door);
        }

        [Fact]
        public void UpdateDoor_MatchesTheGroupsByOssSoId()
        {
            var door = CreateDoor();
            // The link for group 2 is kept to check below that the update reuses it.
            var kept = door.DoorGroupDoors.Single(x => x.DoorGroup.OssSoId == 2);

            // Passing groups 2 and 3 against the existing 1 and 2 should drop 1, keep 2 and add 3.
            door.UpdateDoor(_site, 8, "Side", "Exit", TimeSpan.FromSeconds(3), null, new[] { Group(2), Group(3) });

            Assert.Equal(("Side", (ushort)8), (door.Name, door.OssSoId));
            Assert.Equal(new ushort[] { 2, 3 }, GroupIds(door));
            // The same link object survives, so a matched group is not relinked.
            Assert.Same(kept, door.DoorGroupDoors.Single(x => x.DoorGroup.OssSoId == 2));
            Assert.Same(door, Assert.IsType<DoorModifiedDomainEvent>(door.DomainEvents.Last()).Door);

            // This overload takes no groups and must leave groups 2 and 3 in place.
            door.UpdateDoor(_site, 8, "Side", "Exit", TimeSpan.FromSeconds(3), null);

            Assert.Equal(new ushort[] { 2, 3 }, GroupIds(door));
        }

        [Fact]
        public void CreateAndUpdateDoor_RequireASiteAndAName()
        {
            var door = CreateDoor();

            Assert.Throws<ArgumentNullException>(() => Door.Create(null, 7, "Main", null, TimeSpan.Zero, null, new DoorGroup[0]));
            Assert.Throws<ArgumentNullException>(() => door.UpdateDoor(null, 7, "Main", null, TimeSpan.Zero, null));
            // An empty name is rejected with ArgumentException, while a null site gives
            // ArgumentNullException.
            Assert.Throws<ArgumentException>(() => door.UpdateDoor(_site, 7, "", null, TimeSpan.Zero, null));
        }
    }
}
