/*
 * Updater aggregate with a network endpoint, name, description, a generated key and an initialized
 * flag. Create parses the IP address with IPAddress.Parse, fills a 16-byte key from the system
 * cryptographic random generator and queues UpdaterAddedDomainEvent. Update, MarkAsInitialized and
 * Remove each queue their own event through Entity.
 */
using Ixdalin.OSSSO.Domain.Common;
using Ixdalin.OSSSO.Domain.Events;
using System.Net;
using System.Security.Cryptography;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class Updater : Entity, IAggregateRoot
    {
        public int Id { get; private set; }
        public IPAddress IPAddress { get; private set; }
        public int Port { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public byte[] SecureChannelKey { get; private set; }
        public bool IsInitialized { get; private set; }

        public static Updater Create(string ipAddress, int port, string name, string description)
        {
            var randomNumberGenerator = RandomNumberGenerator.Create();
            // The key is produced only here; no other method assigns it.
            var secureChannelKey = new byte[16];
            randomNumberGenerator.GetBytes(secureChannelKey);

            var updater = new Updater()
            {
                IPAddress = IPAddress.Parse(ipAddress),
                Port = port,
                Name = name,
                Description = description,
                SecureChannelKey = secureChannelKey
            };

            updater.AddDomainEvent(new UpdaterAddedDomainEvent()
            {
                Updater = updater
            });

            return updater;
        }

        public void Update(string ipAddress, int port, string name, string description)
        {
            // The event is queued before the fields change, but it holds a reference to this
            // updater, so readers of the event after Update returns see the values assigned below.
            AddDomainEvent(new UpdaterModifiedDomainEvent()
            {
                Updater = this
            });

            IPAddress = IPAddress.Parse(ipAddress);
            Port = port;
            Name = name;
            Description = description;
        }

        public void MarkAsInitialized()
        {
            AddDomainEvent(new UpdaterModifiedDomainEvent()
            {
                Updater = this
            });

            IsInitialized = true;
        }

        /// <summary>
        /// Only queues the event; no property of the updater changes.
        /// </summary>
        public void Remove()
        {
            AddDomainEvent(new UpdaterRemovedDomainEvent()
            {
                Updater = this
            });
        }
    }
}
