/*
 * Tests Site and CardTechnologyDetails. NewSite must rebuild details to keep only the fields of
 * their type and must leave Unknown details untouched. IsConfigured must need every field its type
 * requires. Update must copy name, id and validity hours, keep the details when none are given and
 * rebuild given ones, and raise SiteModifiedDomainEvent. GetReversedApplicationId must reverse the
 * byte order of a valid MIFARE application id and throw otherwise.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Events;
using Ixdalin.OSSSO.Domain.Exceptions;
using Xunit;

namespace Ixdalin.OSSSO.Domain.Tests
{
    public class SiteTests
    {
        [Fact]
        public void NewSite_RebuildsTheDetailsForTheirType()
        {
            // Every field is filled in for each type, so the assertions show which fields NewSite
            // clears.
            var mifare = new Site { CardTechnologyDetails = new CardTechnologyDetails(CardTechnologyType.MifareDESFire, 32, "A1B2C3", "key", 4, "stamp") };
            var legic = new Site { CardTechnologyDetails = new CardTechnologyDetails(CardTechnologyType.LegicAdvant, 16, "A1B2C3", "key", 4, "stamp") };
            var unknownDetails = new CardTechnologyDetails(CardTechnologyType.Unknown, 8, "A1B2C3", "key", 4, "stamp");
            var unknown = new Site { CardTechnologyDetails = unknownDetails };
            var none = new Site();

            mifare.NewSite();
            legic.NewSite();
            unknown.NewSite();
            none.NewSite();

            // MIFARE keeps data file size, application id and key; stamp length and stamp are
            // reset to 0 and null.
            Assert.Equal((32, "A1B2C3", "key", 0, null),
                (mifare.CardTechnologyDetails.DataFileSize, mifare.CardTechnologyDetails.ApplicationId,
                 mifare.CardTechnologyDetails.Key, mifare.CardTechnologyDetails.StampLength, mifare.CardTechnologyDetails.Stamp));
            Assert.True(mifare.IsConfigured());
            // LEGIC keeps data file size, stamp length and stamp; application id and key become
            // null.
            Assert.Equal((16, null, null, 4, "stamp"),
                (legic.CardTechnologyDetails.DataFileSize, legic.CardTechnologyDetails.ApplicationId,
                 legic.CardTechnologyDetails.Key, legic.CardTechnologyDetails.StampLength, legic.CardTechnologyDetails.Stamp));
            Assert.True(legic.IsConfigured());
            // Unknown details are left as the same object, and such a site is not configured.
            Assert.Same(unknownDetails, unknown.CardTechnologyDetails);
            Assert.False(unknown.IsConfigured());
            // A site without details survives NewSite and is not configured.
            Assert.False(none.IsConfigured());
        }

        /// <summary>
        /// Each row misses one required field: a MIFARE key, a non-empty MIFARE application id, a
        /// LEGIC stamp length, and a non-empty LEGIC stamp.
        /// </summary>
        [Theory]
        [InlineData(CardTechnologyType.MifareDESFire, "A1B2C3", null, 0, null)]
        [InlineData(CardTechnologyType.MifareDESFire, "", "key", 0, null)]
        [InlineData(CardTechnologyType.LegicAdvant, null, null, 0, "stamp")]
        [InlineData(CardTechnologyType.LegicAdvant, null, null, 4, "")]
        public void IsConfigured_IsFalseWhenARequiredDetailIsMissing(
            CardTechnologyType type, string? applicationId, string? key, int stampLength, string? stamp)
        {
            var site = new Site { CardTechnologyDetails = new CardTechnologyDetails(type, 32, applicationId, key, stampLength, stamp) };
            site.NewSite();

            Assert.False(site.IsConfigured());
        }

        [Fact]
        public void Update_CopiesTheValuesAndKeepsTheDetailsWhenNoneAreGiven()
        {
            var site = new Site { Name = "Old", OssSoId = 1, CardValidityHours = 8, CardTechnologyDetails = CardTechnologyDetails.CreateMifareDetails(32, "A1B2C3", "key") };

            // The incoming site has no details, so the existing MIFARE details must stay.
            site.Update(new Site { Name = "New", OssSoId = 2, CardValidityHours = 24 });

            Assert.Equal(("New", (ushort)2, 24), (site.Name, site.OssSoId, site.CardValidityHours));
            Assert.Equal("A1B2C3", site.CardTechnologyDetails.ApplicationId);
            // One update raises exactly one event, which refers back to the updated site.
            Assert.Same(site, Assert.IsType<SiteModifiedDomainEvent>(Assert.Single(site.DomainEvents)).Site);

            // Given LEGIC details that still carry an id and key are rebuilt as NewSite would
            // rebuild them.
            site.Update(new Site { Name = "New", CardTechnologyDetails = new CardTechnologyDetails(CardTechnologyType.LegicAdvant, 16, "A1B2C3", "key", 4, "stamp") });

            Assert.Equal(CardTechnologyType.LegicAdvant, site.CardTechnologyDetails.Type);
            // The application id is dropped because LEGIC details keep none.
            Assert.Null(site.CardTechnologyDetails.ApplicationId);
        }

        [Fact]
        public void GetReversedApplicationId_ReversesTheByteOrder()
        {
            // "A1B2C3" is the bytes A1, B2, C3, which reverse to C3, B2, A1.
            var details = CardTechnologyDetails.CreateMifareDetails(32, "A1B2C3", "key");

            Assert.True(details.HasValidApplicationId());
            Assert.Equal("C3B2A1", details.GetReversedApplicationId());
        }

        /// <summary>
        /// The rows are rejected for different reasons: an odd number of digits, a non-hex digit,
        /// and a LEGIC type even with a well-formed id.
        /// </summary>
        [Theory]
        [InlineData(CardTechnologyType.MifareDESFire, "A1B2C")]
        [InlineData(CardTechnologyType.MifareDESFire, "A1B2CG")]
        [InlineData(CardTechnologyType.LegicAdvant, "A1B2C3")]
        public void GetReversedApplicationId_RejectsAnInvalidApplicationId(CardTechnologyType type, string applicationId)
        {
            var details = new CardTechnologyDetails(type, 32, applicationId, "key", 0, null);

            Assert.False(details.HasValidApplicationId());
            // An invalid id throws InvalidObjectException rather than returning a value.
            Assert.Throws<InvalidObjectException>(() => details.GetReversedApplicationId());
        }
    }
}
