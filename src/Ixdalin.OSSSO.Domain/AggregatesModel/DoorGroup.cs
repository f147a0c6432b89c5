/*
 * Mutable door group with public setters and an initially empty link list; Door.UpdateDoorGroups
 * identifies groups by OssSoId, not by Id.
 */
using Ixdalin.OSSSO.Domain.Common;
using System;
using System.Collections.Generic;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class DoorGroup : IAggregateRoot
    {
        public Guid Id { get; private set; }
        public Site? Site { get; set; }
        public ushort OssSoId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<DoorGroupDoor> DoorGroupDoors { get; set; } = new List<DoorGroupDoor>();
    }
}
