/*
 * Site aggregate holding an OssSo number, name, card validity hours and optional card settings.
 * NewSite and Update both normalize the card settings so that only the fields of the selected
 * technology remain. Update also copies values from another Site and queues
 * SiteModifiedDomainEvent, while NewSite queues nothing.
 */
using Ixdalin.OSSSO.Domain.Common;
using Ixdalin.OSSSO.Domain.Events;
using System;

namespace Ixdalin.OSSSO.Domain.AggregatesModel
{
    public class Site : Entity, IAggregateRoot
    {
        public Guid Id { get; private set; }
        public ushort OssSoId { get; set; }
        public string Name { get; set; }
        public int CardValidityHours { get; set; }
        public CardTechnologyDetails? CardTechnologyDetails { get; set; }

        public void NewSite()
        {
            ValidateCardTechnologyDetails();
        }

        /// <summary>
        /// Mifare needs a non-empty application id and key, Legic a non-empty stamp and a stamp
        /// length above zero; null settings or the Unknown type give false.
        /// </summary>
        public bool IsConfigured()
        {
            switch (CardTechnologyDetails?.Type)
            {
                case CardTechnologyType.MifareDESFire:
                    return !string.IsNullOrEmpty(CardTechnologyDetails?.ApplicationId)
                           && !string.IsNullOrEmpty(CardTechnologyDetails?.Key);
                case CardTechnologyType.LegicAdvant:
                    return !string.IsNullOrEmpty(CardTechnologyDetails?.Stamp)
                           && CardTechnologyDetails?.StampLength > 0;
                default:
                    return false;
            }
        }

        public void Update(Site siteToUpdate)
        {
            Name = siteToUpdate.Name;
            OssSoId = siteToUpdate.OssSoId;
            CardValidityHours = siteToUpdate.CardValidityHours;
            // A null CardTechnologyDetails on the source keeps the current settings instead of
            // clearing them.
            if (siteToUpdate.CardTechnologyDetails != null)
                CardTechnologyDetails = siteToUpdate.CardTechnologyDetails;
            
            ValidateCardTechnologyDetails();

            AddDomainEvent(new SiteModifiedDomainEvent()
            {
                Site = this
            });
        }

        private void ValidateCardTechnologyDetails()
        {
            if (CardTechnologyDetails == null)
            {
                return;
            }

            CardTechnologyDetails sanitizedSettings;

            switch (CardTechnologyDetails.Type)
            {
                case CardTechnologyType.MifareDESFire:
                    sanitizedSettings = AggregatesModel.CardTechnologyDetails
                        .CreateMifareDetails(CardTechnologyDetails);
                    break;
                case CardTechnologyType.LegicAdvant:
                    sanitizedSettings = AggregatesModel.CardTechnologyDetails
                        .CreateLegicDetails(CardTechnologyDetails);
                    break;
                // Unknown keeps the instance as is; the two known types are rebuilt through the
                // factory methods, which drop the other technology's fields.
                default:
                    sanitizedSettings = CardTechnologyDetails;
                    break;
            }

            CardTechnologyDetails = sanitizedSettings;
        }
    }
}
