namespace Ixdalin.OSSSO.Domain.Services.Cards
{
    /// <summary>
    /// Values are 0, 2 and 4 with gaps. An int cast of 1 or 3 yields an unnamed value, while
    /// default(CardType) is Unknown.
    /// </summary>
    public enum CardType
    {
        /// <summary>
        /// Unknown listed.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Mifare DESFire listed.
        /// </summary>
        MifareDESFire = 2,

        /// <summary>
        /// Legic Advant listed.
        /// </summary>
        LegicAdvant = 4,
    }
}
