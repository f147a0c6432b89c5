namespace Ixdalin.OSSSO.Domain.Services.Cards
{
    /// <summary>
    /// Numbering starts at 1, so default(CardState), which is 0, is no named member.
    /// </summary>
    public enum CardState
    {
        /// <summary>
        /// Card is valid.
        /// </summary>
        ValidCard = 1,

        /// <summary>
        /// Unknown card.
        /// </summary>
        UnknownCard = 2,

        /// <summary>
        /// Card is deleted.
        /// </summary>
        DeletedCard = 3,

        /// <summary>
        /// Card is invalid.
        /// </summary>
        InvalidCard = 4,

        /// <summary>
        /// Card is black listed.
        /// </summary>
        BlackListedCard = 5,

        /// <summary>
        /// Card type is invalid.
        /// </summary>
        InvalidCardType = 6,

        /// <summary>
        /// Usage type for the card is invalid.
        /// </summary>
        InvalidCardUsageType = 7,

        /// <summary>
        /// Date and/or time is out of frame.
        /// </summary>
        InvalidDateTimeFrame = 8,

        /// <summary>
        /// Unknown credential holder.
        /// </summary>
        UnknownCredentialHolder = 9,

        /// <summary>
        /// Credential holder is locked.
        /// </summary>
        LockedCredentialHolder = 10,

        /// <summary>
        /// Invalid credential holder class.
        /// </summary>
        InvalidCredentialHolderClass = 11,
    }
}
