/*
 * Aggregate root for a named authorization that bundles door grants and door-group grants. The
 * public constructor rejects a null or empty name and copies both sequences into new lists. The
 * private parameterless constructor skips that check.
 */
using Ixdalin.OSSSO.Domain.Common;
using Ixdalin.OSSSO.Domain.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class Authorization : IAggregateRoot
    {
        public Authorization(
          string name,
          string description,
          IEnumerable<AuthorizedDoor> doors,
          IEnumerable<AuthorizedDoorGroup> doorGroups)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new InvalidObjectException("The name of an authorization must not be null.");
            }

            Name = name;
            Description = description;
            // ToList copies the caller's sequences, and a null sequence throws
            // ArgumentNullException here.
            Doors = doors.ToList();
            DoorGroups = doorGroups.ToList();
        }

        private Authorization() { }

        public Guid Id { get; private set; }
        public List<AuthorizedDoor> Doors { get; private set; }
        public List<AuthorizedDoorGroup> DoorGroups { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
    }
}
