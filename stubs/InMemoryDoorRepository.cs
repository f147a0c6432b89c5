// Stand-in for the door store (the program's database): keeps the doors in a list and, having nothing to save, is its own unit of work.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Common;

namespace Ixdalin.OSSSO.Stubs
{
    public class InMemoryDoorRepository : IDoorRepository, IUnitOfWork
    {
        private readonly List<Door> _doors = new List<Door>();

        public IUnitOfWork UnitOfWork => this;

        public Task<List<Door>> QueryAsync(Guid? id, CancellationToken cancellationToken)
        {
            return Task.FromResult(_doors.Where(d => id == null || d.Id == id).ToList());
        }

        public Task<IReadOnlyList<Door>> QueryAsync(IEnumerable<Guid> ids, CancellationToken cancellationToken)
        {
            IReadOnlyList<Door> doors = _doors.Where(d => ids.Contains(d.Id)).ToList();
            return Task.FromResult(doors);
        }

        public Task<Door> FindAsync(Guid id, CancellationToken cancellationToken)
        {
            return Task.FromResult(_doors.FirstOrDefault(d => d.Id == id));
        }

        public Task<Door> GetByDoorIdAsync(int doorId, int siteId, CancellationToken cancellationToken)
        {
            return Task.FromResult(_doors.FirstOrDefault(d => d.OssSoId == doorId && d.Site?.OssSoId == siteId));
        }

        public Door Add(Door door)
        {
            _doors.Add(door);
            return door;
        }

        public void Update(Door door)
        {
        }

        public void Delete(Door door)
        {
            _doors.Remove(door);
        }

        public Task<int> GetNumberOfDoorsAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(_doors.Count);
        }

        public Task SaveEntitiesAsync(CancellationToken cancellationToken = default)
        {
            return Task.CompletedTask;
        }

        public void Dispose()
        {
        }
    }
}
