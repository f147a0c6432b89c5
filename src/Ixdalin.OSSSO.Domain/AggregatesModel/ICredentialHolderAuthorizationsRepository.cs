/*
 * Declares the storage contract for credential holder authorizations, with lookups by a Guid key,
 * by a string credential holder id, and by related authorization or schedule ids. Adding and
 * deleting are synchronous, while updating is asynchronous and takes a cancellation token. Saving
 * goes through the UnitOfWork inherited from IRepository.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Common;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public interface ICredentialHolderAuthorizationsRepository : IRepository<CredentialHolderAuthorization>
    {
        /// <summary>
        /// The id parameter is nullable, and the result is a list in either case.
        /// </summary>
        Task<List<CredentialHolderAuthorization>> QueryAsync(Guid? id,
            CancellationToken cancellationToken);

        /// <summary>
        /// This overload looks up by the string credential holder id, while the next one looks up
        /// by the Guid key.
        /// </summary>
        Task<CredentialHolderAuthorization> FindAsync(string credentialHolderId, CancellationToken cancellationToken);
        Task<CredentialHolderAuthorization> FindAsync(Guid id, CancellationToken cancellationToken);
        CredentialHolderAuthorization Add(CredentialHolderAuthorization authorization);
        Task UpdateAsync(CredentialHolderAuthorization authorizationToUpdate, CancellationToken cancellationToken);
        void Delete(CredentialHolderAuthorization authorizationToDelete);
        /// <summary>
        /// Takes a whole authorization rather than an id, so the check can use any of its fields.
        /// </summary>
        Task<bool> HasValidAuthorizationsAsync(CredentialHolderAuthorization authorizationToCheck, CancellationToken cancellationToken);
        /// <summary>
        /// This lookup and the schedule lookup below return lists, so several authorizations can
        /// match one authorization or schedule id.
        /// </summary>
        Task<List<CredentialHolderAuthorization>> GetByAuthorizationIdAsync(Guid authorizationId, CancellationToken cancellationToken);
        Task<List<CredentialHolderAuthorization>> GetByScheduleIdAsync(Guid scheduleId, CancellationToken cancellationToken);
        Task<bool> HasCredentialHolderIdAsync(string credentialHolderId, CancellationToken cancellationToken);
        Task<bool> HasCredentialHolderAuthorizationIdAsync(Guid authorizationId, CancellationToken cancellationToken);
    }
}
