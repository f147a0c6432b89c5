/*
 * Tests Updater and the domain event list it shares with other entities. Create must parse IPv4
 * and IPv6 addresses and give each updater its own 16-byte key. It must raise
 * UpdaterAddedDomainEvent and reject an address that cannot be parsed with FormatException. Update
 * and MarkAsInitialized must each raise UpdaterModifiedDomainEvent and Remove must raise
 * UpdaterRemovedDomainEvent, in call order. Removing one event must drop only that instance, and
 * clearing must empty the list.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Events;
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace Ixdalin.OSSSO.Domain.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void Create_ParsesTheAddressAndMakesARandomKey()
        {
            var updater = Updater.Create("127.0.0.1", 4711, "Desk", "Front desk");
            var other = Updater.Create("::1", 4711, "Desk 2", null);

            Assert.Equal(IPAddress.Loopback, updater.IPAddress);
            Assert.Equal(IPAddress.IPv6Loopback, other.IPAddress);
            Assert.Equal(16, updater.SecureChannelKey.Length);
            // Two creations must yield different keys; with 16 random bytes, a chance match can be
            // ignored.
            Assert.NotEqual(updater.SecureChannelKey, other.SecureChannelKey);
            Assert.Same(updater, Assert.IsType<UpdaterAddedDomainEvent>(Assert.Single(updater.DomainEvents)).Updater);
            Assert.Throws<FormatException>(() => Updater.Create("not an address", 4711, "Desk", null));
        }

        [Fact]
        public void UpdateInitializeAndRemove_RaiseTheirEvents()
        {
            var updater = Updater.Create("127.0.0.1", 4711, "Desk", "Front desk");
            // The creation event is cleared so only the events of the calls below are counted.
            updater.ClearDomainEvents();

            updater.Update("127.0.0.2", 4712, "Desk 2", null);
            updater.MarkAsInitialized();
            updater.Remove();

            Assert.Equal((IPAddress.Parse("127.0.0.2"), 4712, "Desk 2", true),
                (updater.IPAddress, updater.Port, updater.Name, updater.IsInitialized));
            // Events appear in call order: Update and MarkAsInitialized each add a modified event
            // before the removal.
            Assert.Equal(new[] { typeof(UpdaterModifiedDomainEvent), typeof(UpdaterModifiedDomainEvent), typeof(UpdaterRemovedDomainEvent) },
                updater.DomainEvents.Select(e => e.GetType()));
        }

        [Fact]
        public void Entity_AddsRemovesAndClearsDomainEvents()
        {
            var site = new Site();
            // These are two distinct instances of the same event type, so removal must go by
            // instance, not by type.
            var first = new SiteModifiedDomainEvent();
            var second = new SiteModifiedDomainEvent();

            site.AddDomainEvent(first);
            site.AddDomainEvent(second);
            site.RemoveDomainEvent(first);

            // Only the second instance is left after removing the first.
            Assert.Same(second, Assert.Single(site.DomainEvents));

            site.ClearDomainEvents();

            Assert.Empty(site.DomainEvents);
        }
    }
}
