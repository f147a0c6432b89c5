/*
 * Join entity linking a door and a door group, by id and by reference.
 */
using System;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class DoorGroupDoor
    {
        public Guid DoorId { get; set; }
        public Door Door { get; set; }
        public Guid DoorGroupId { get; set; }
        public DoorGroup DoorGroup { get; set; }
    }
}
