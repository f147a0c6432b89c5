/*
 * Immutable card settings for two card technologies, built through factory methods that fill only
 * the fields a technology uses. Mifare keeps file size, application id and key; Legic keeps file
 * size, stamp length and stamp; each sets the other fields to zero or null. Site passes existing
 * details through the copying overloads to strip the other technology's fields. The application id
 * check and byte reversal apply only to Mifare details.
 */
using Ixdalin.OSSSO.Domain.Exceptions;
using System.Globalization;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public enum CardTechnologyType
    {
        Unknown = 0,
        MifareDESFire = 1,
        LegicAdvant = 2
    }

    public class CardTechnologyDetails
    {
        public CardTechnologyDetails(CardTechnologyType type,
            int dataFileSize,
            string applicationId,
            string key,
            int stampLength,
            string stamp)
        {
            Type = type;
            DataFileSize = dataFileSize;
            ApplicationId = applicationId;
            Key = key;
            StampLength = stampLength;
            Stamp = stamp;
        }

        public CardTechnologyType Type { get; }
        public int DataFileSize { get; }
        public string ApplicationId { get; }
        public string Key { get; }
        public int StampLength { get; }
        public string Stamp { get; }

        /// <summary>
        /// Rebuilds Mifare details from any instance, discarding its stamp fields.
        /// </summary>
        public static CardTechnologyDetails CreateMifareDetails(CardTechnologyDetails other)
        {
            return CreateMifareDetails(other.DataFileSize, other.ApplicationId, other.Key);
        }

        public static CardTechnologyDetails CreateMifareDetails(int dataFileSize,
          string applicationId, string key)
        {
            return new CardTechnologyDetails(CardTechnologyType.MifareDESFire,
              dataFileSize, applicationId, key, 0, null);
        }

        /// <summary>
        /// Rebuilds Legic details from any instance, discarding its application id and key.
        /// </summary>
        public static CardTechnologyDetails CreateLegicDetails(CardTechnologyDetails other)
        {
            return CreateLegicDetails(other.DataFileSize, other.StampLength, other.Stamp);
        }

        public static CardTechnologyDetails CreateLegicDetails(int dataFileSize,
            int stampLength, string stamp)
        {
            return new CardTechnologyDetails(CardTechnologyType.LegicAdvant,
              dataFileSize, null, null, stampLength, stamp);
        }

        /// <summary>
        /// Reverses the order of the three two-character pairs, e.g. "A1B2C3" becomes "C3B2A1";
        /// throws InvalidObjectException unless HasValidApplicationId holds.
        /// </summary>
        public string GetReversedApplicationId()
        {
            if (!HasValidApplicationId())
            {
                throw new InvalidObjectException("The application id is invalid.");
            }

            return ApplicationId.Substring(4, 2) + ApplicationId.Substring(2, 2) +
                   ApplicationId.Substring(0, 2);
        }

        /// <summary>
        /// True only for Mifare details whose application id is exactly six characters that parse
        /// as a hex number; the type test runs first, so Legic details return false.
        /// </summary>
        public bool HasValidApplicationId()
        {
            return Type == CardTechnologyType.MifareDESFire && ApplicationId.Length == 6 &&
                   int.TryParse(ApplicationId, NumberStyles.HexNumber, null, out int _);
        }
    }
}
