using Ixdalin.OSSSO.Domain.Common;
using Ixdalin.OSSSO.Domain.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class CredentialHolderAuthorization : IAggregateRoot
    {
        public List<AuthorizationAssignment> AuthorizationAssignments { get; set; } = new List<AuthorizationAssignment>();

        /// <summary>
        /// Create a new CredentialHolderAuthorization
        /// </summary>
        /// <param name="credentialHolderId">The credential holder's identifier. Must not be empty.</param>
        /// <param name="authorizations">The credential holder's authorizations. Must not be null.</param>
        /// <param name="validFrom">The date-time from which this authorization is valid.</param>
        /// <param name="validUntil">The date-time until which this authorization is valid.</param>
        /// <param name="cardValidityHours">The period in hours for how long a grant authorization card is valid.</param>
        /// <exception cref="ArgumentException">If the credential holder's identifier is null or empty</exception>
        /// <exception cref="ArgumentNullException">If the authorizations are null.</exception>
        public CredentialHolderAuthorization(
          string credentialHolderId,
          IEnumerable<Authorization> authorizations,
          DateTimeOffset? validFrom,
          DateTimeOffset? validUntil,
          int cardValidityHours)
        {
            if (string.IsNullOrEmpty(credentialHolderId))
            {
                throw new ArgumentException(
                  "The credential holder is must not be null and must not be empty.",
                  nameof(credentialHolderId));
            }

            if (authorizations == null)
            {
                throw new ArgumentNullException(nameof(authorizations));
            }

            // Equal bounds are allowed. If either bound is null, the order is not checked.
            if (validFrom.HasValue && validUntil.HasValue && validFrom.Value > validUntil.Value)
            {
                throw new InvalidObjectException("The validFrom value must not be greater than the validUntil value");
            }

            CredentialHolderId = credentialHolderId;
            ValidFrom = validFrom;
            ValidUntil = validUntil;
            CardValidityHours = cardValidityHours;

            // Each authorization becomes one assignment, so duplicates in the sequence give
            // duplicate assignments.
            foreach (var authorization in authorizations)
            {
                AuthorizationAssignments.Add(new AuthorizationAssignment()
                {
                    CredentialHolderAuthorizationId = Id,
                    AuthorizationId = authorization.Id,
                    Authorization = authorization
                });
            }
        }

        private CredentialHolderAuthorization() { }

        public Guid Id { get; private set; }
        public string CredentialHolderId { get; set; }
        /// <summary>
        /// Built anew on each read. Adding to the returned list does not change
        /// AuthorizationAssignments.
        /// </summary>
        public List<Authorization> Authorizations => AuthorizationAssignments.Select(aa => aa.Authorization).ToList();
        public DateTimeOffset? ValidFrom { get; set; }
        public DateTimeOffset? ValidUntil { get; set; }
        public int CardValidityHours { get; set; }

        /// <summary>
        /// Exactly zero remaining validity counts as not valid.
        /// </summary>
        public bool IsValidNow => GetRemainingCardValidity().TotalSeconds > 0;

        /// <summary>
        /// Returns the smaller of the time left until ValidUntil and CardValidityHours. It returns
        /// zero before ValidFrom or after ValidUntil. With CardValidityHours 24, a ValidUntil 3
        /// hours away gives 3 hours, 48 hours away gives 24, and no ValidUntil gives 24.
        /// </summary>
        public TimeSpan GetRemainingCardValidity()
        {
            var now = DateTime.UtcNow;

            // Both sides are in UTC, so the offset stored on ValidFrom does not affect the result.
            if (ValidFrom is not null && ValidFrom.Value.UtcDateTime > now)
            {
                return TimeSpan.Zero;
            }

            var remainingValidity = ValidUntil?.UtcDateTime.Subtract(now);
            if (remainingValidity is not null && remainingValidity.Value.TotalSeconds <= 0)
            {
                return TimeSpan.Zero;
            }

            // A null ValidUntil skips this branch, so the card validity period alone applies.
            if (remainingValidity is not null && remainingValidity < TimeSpan.FromHours(CardValidityHours))
            {
                return remainingValidity.Value;
            }
            else
            {
                // If CardValidityHours is zero or negative, this is not positive and IsValidNow is
                // false.
                return TimeSpan.FromHours(CardValidityHours);
            }
        }
    }
}
