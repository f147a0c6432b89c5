/*
 * Plain data describing a card: state, holder id, code data, type, optional validity window and an
 * extended-unlock flag.
 */
using System;

namespace Ixdalin.OSSSO.Domain.Services.Cards
{
    public class Card
    {
        public CardState CardState { get; set; }
        public string CredentialHolderId { get; set; }
        public string CodeData { get; set; }
        public CardType CardType { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidUntil { get; set; }
        public bool HasExtendedUnlockTime { get; set; }
    }
}
