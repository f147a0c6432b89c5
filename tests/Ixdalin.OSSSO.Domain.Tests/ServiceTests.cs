/*
 * Tests CardsService and LicenseService over the stubs. A known code must return the provider's
 * card object itself, and an unknown code the stub's UnknownCard carrying that code. A null
 * provider must be refused. With the refusing licence, the feature reads as unlicensed with zero
 * locks. Creation is checked against the doors already stored.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Services.Cards;
using Ixdalin.OSSSO.Domain.Services.Licenses;
using Ixdalin.OSSSO.Stubs;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Ixdalin.OSSSO.Domain.Tests
{
    public class ServiceTests
    {
        [Fact]
        public async Task CardsService_LooksUpCardsThroughItsProvider()
        {
            var known = new Card { CardState = CardState.ValidCard, CodeData = "04A1B2C3", CredentialHolderId = "holder-1" };
            var cardsService = new CardsService(new InMemoryCardsProvider(new[] { known }));

            var unknown = await cardsService.GetCardByCodeDataAsync("FFFFFFFF", CancellationToken.None);

            Assert.Same(known, await cardsService.GetCardByCodeDataAsync("04A1B2C3", CancellationToken.None));
            Assert.Equal((CardState.UnknownCard, "FFFFFFFF"), (unknown.CardState, unknown.CodeData));
            // The service must reject a null provider at construction, before any lookup.
            Assert.Throws<ArgumentNullException>(() => new CardsService(null));
        }

        [Fact]
        public async Task LicenseService_CountsStoredDoorsAgainstTheRefusedLicence()
        {
            var doorRepository = new InMemoryDoorRepository();
            var licenseService = new LicenseService(new RefusingLicenseProvider(), doorRepository);

            var licenseValues = await licenseService.GetLicenseValuesAsync(CancellationToken.None);

            Assert.Equal((false, 0), (licenseValues.IsFeatureLicensed, licenseValues.MaxNumberOfLocks));
            // The assertions fit the rule that stored plus requested doors must not exceed
            // MaxNumberOfLocks, here 0. So 0+1 fails, 0+0 passes, and 1+0 fails.
            Assert.False(await licenseService.IsCreationOfDoorsAllowedAsync(1, CancellationToken.None));
            Assert.True(await licenseService.IsCreationOfDoorsAllowedAsync(0, CancellationToken.None));

            // The door is added straight to the store without SaveEntitiesAsync; the stub counts
            // it at once.
            doorRepository.Add(Door.Create(new Site(), 1, "Main", null, TimeSpan.FromSeconds(5), null, new DoorGroup[0]));

            Assert.False(await licenseService.IsCreationOfDoorsAllowedAsync(0, CancellationToken.None));
        }
    }
}
