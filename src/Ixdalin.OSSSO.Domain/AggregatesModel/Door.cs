/*
 * Door aggregate whose Create and UpdateDoor set every scalar property, stamp DateModified with
 * UTC now, reconcile door-group links and queue a door event through Entity. Links are matched by
 * the group's OssSoId, not by object identity. Scalar setters are private, so outside code changes
 * them only through these two methods.
 */
using Ixdalin.OSSSO.Domain.Common;
using Ixdalin.OSSSO.Domain.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class Door : Entity, IAggregateRoot
    {
        public Guid Id { get; private set; }
        public Site? Site { get; private set; }
        public ushort OssSoId { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public TimeSpan DefaultUnlockTime { get; private set; }
        public TimeSpan? ExtendedUnlockTime { get; private set; }
        public DateTime? DateModified { get; private set; }

        public List<DoorGroupDoor> DoorGroupDoors { get; } = new List<DoorGroupDoor>();

        public static Door Create(
            Site site,
            ushort ossSoId,
            string name,
            string description,
            TimeSpan defaultUnlockTime,
            TimeSpan? extendedUnlockTime,
            IEnumerable<DoorGroup> doorGroups)
        {
            if (site == null)
            {
                throw new ArgumentNullException(nameof(site));
            }

            var door = new Door()
            {
                OssSoId = ossSoId,
                Site = site,
                Name = name,
                Description = description,
                DefaultUnlockTime = defaultUnlockTime,
                ExtendedUnlockTime = extendedUnlockTime,
                DateModified = DateTime.UtcNow
            };

            // A null doorGroups throws from ToList; on a new door each group passed in gets a
            // link.
            door.UpdateDoorGroups(doorGroups);

            door.AddDomainEvent(new DoorAddedDomainEvent()
            {
                Door = door
            });

            return door;
        }

        /// <summary>
        /// Name and site are checked before any assignment, so a failed check leaves the door
        /// unchanged. A null doorGroups keeps the existing links, while an empty sequence removes
        /// them all.
        /// </summary>
        public void UpdateDoor(
            Site site,
            ushort ossSoId,
            string name,
            string description,
            TimeSpan defaultUnlockTime,
            TimeSpan? extendedUnlockTime,
            IEnumerable<DoorGroup>? doorGroups = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(name));
            }
            if (site is null)
            {
                throw new ArgumentNullException(nameof(site));
            }
            OssSoId = ossSoId;
            Site = site;
            Name = name;
            Description = description;
            DefaultUnlockTime = defaultUnlockTime;
            ExtendedUnlockTime = extendedUnlockTime;
            DateModified = DateTime.UtcNow;
            if (doorGroups is not null)
            {
                UpdateDoorGroups(doorGroups);
            }

            AddDomainEvent(new DoorModifiedDomainEvent()
            {
                Door = this
            });
        }

        /// <summary>
        /// Reconciles links by OssSoId in two passes: drop links whose group number is absent from
        /// the new set, then add links for numbers not yet linked. Example: current groups 1 and 2,
        /// new groups 2 and 3 removes 1, leaves the link for 2 untouched and adds 3. Each existing
        /// link's DoorGroup is read, so it must be set.
        /// </summary>
        private void UpdateDoorGroups(IEnumerable<DoorGroup> doorGroups)
        {
            var updatedDoorGroups = doorGroups.ToList();
            var updatedDoorGroupsOssSoIds = updatedDoorGroups.Select(x => x.OssSoId).ToList();

            // The numbers are copied to a list first because RemoveAll changes DoorGroupDoors
            // during the loop.
            foreach (var doorGroupOssSoId in DoorGroupDoors.Select(x => x.DoorGroup.OssSoId).ToList())
            {
                if (!updatedDoorGroupsOssSoIds.Contains(doorGroupOssSoId))
                {
                    DoorGroupDoors.RemoveAll(x => x.DoorGroup.OssSoId == doorGroupOssSoId);
                }
            }

            var currentDoorGroupsOssSoIds = DoorGroupDoors.Select(x => x.DoorGroup.OssSoId).ToList();

            foreach (var doorGroup in updatedDoorGroups)
            {
                if (!currentDoorGroupsOssSoIds.Contains(doorGroup.OssSoId))
                {
                    // Only the navigation references are set; DoorId and DoorGroupId keep their
                    // defaults here.
                    DoorGroupDoors.Add(new DoorGroupDoor
                    {
                        Door = this,
                        DoorGroup = doorGroup
                    });
                }

            }
        }
    }
}
