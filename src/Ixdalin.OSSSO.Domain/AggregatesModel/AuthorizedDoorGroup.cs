/*
 * One door group granted by an authorization; ScheduleId is nullable, so a grant may carry no
 * schedule, plus a toggle flag.
 */
using System;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class AuthorizedDoorGroup
    {
        public Guid Id { get; private set; }
        public Guid AuthorizationId { get; set; }
        public Guid DoorGroupId { get; set; }
        public DoorGroup DoorGroup { get; set; }
        public Guid? ScheduleId { get; set; }
        public Schedule Schedule { get; set; }
        public bool IsToggleEnabled { get; set; }
    }
}
