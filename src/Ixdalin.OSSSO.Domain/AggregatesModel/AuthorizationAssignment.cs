/*
 * Join record linking one credential-holder authorization to one authorization, holding each id
 * and its referenced object.
 */
using System;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class AuthorizationAssignment
    {
        public Guid CredentialHolderAuthorizationId { get; set; }
        public CredentialHolderAuthorization CredentialHolderAuthorization { get; set; }
        public Guid AuthorizationId { get; set; }
        public Authorization Authorization { get; set; }
    }
}
