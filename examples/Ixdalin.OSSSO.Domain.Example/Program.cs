/*
 * Walks the domain model end to end against the in-memory stubs and prints each result. It
 * configures a site with MIFARE card details, builds a weekday schedule, and asks the licence
 * service whether one more door may be created. A door is stored only if that check passes. It
 * then grants a credential holder an authorization, looks up one known and one unknown card code,
 * and creates and initializes an updater. The licence check must come before the door is added,
 * because the service counts the doors already stored.
 */
using Ixdalin.OSSSO.Domain.AggregatesModel;
using Ixdalin.OSSSO.Domain.Services.Cards;
using Ixdalin.OSSSO.Domain.Services.Licenses;
using Ixdalin.OSSSO.Stubs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.Example
{
    public static class Program
    {
        public static async Task Main()
        {
            var cancellationToken = CancellationToken.None;

            // CardValidityHours set here is passed on as the card validity cap of the holder
            // authorization further down.
            var site = new Site
            {
                OssSoId = Constants.DefaultOssSoSiteId,
                Name = "Head office",
                CardValidityHours = 8,
                CardTechnologyDetails = CardTechnologyDetails.CreateMifareDetails(32, "A1B2C3", "00112233445566778899AABBCCDDEEFF")
            };
            // NewSite rebuilds the card details for their type, as SiteTests expect, before
            // IsConfigured reads them.
            site.NewSite();
            // For application id "A1B2C3" the byte order is reversed, so this prints "C3B2A1".
            Console.WriteLine($"Site '{site.Name}' configured: {site.IsConfigured()}, reversed application id: {site.CardTechnologyDetails.GetReversedApplicationId()}");

            // The flags are combined into one value, so a single week model covers all five days.
            var weekdays = DaysOfWeek.Monday | DaysOfWeek.Tuesday | DaysOfWeek.Wednesday | DaysOfWeek.Thursday | DaysOfWeek.Friday;
            // One week model with one 07:00-19:00 period stays inside the bounds ScheduleTests
            // check: one or two models, one or two periods, start before end within a day.
            var schedule = new Schedule("Office hours", "Weekdays 07:00-19:00", new List<ScheduleWeekModel>
            {
                new ScheduleWeekModel(weekdays, new List<ScheduleTimePeriod> { new ScheduleTimePeriod(TimeSpan.FromHours(7), TimeSpan.FromHours(19)) })
            });
            Console.WriteLine($"Schedule '{schedule.Name}': {schedule.WeekModels[0].DaysOfWeek}");

            var doorRepository = new InMemoryDoorRepository();
            var licenseService = new LicenseService(new RefusingLicenseProvider(), doorRepository);
            var licenseValues = await licenseService.GetLicenseValuesAsync(cancellationToken);
            // With the refusing provider, ServiceTests expect false for one more door on an empty
            // store. The block below is therefore skipped and zero doors are printed.
            var isDoorAllowed = await licenseService.IsCreationOfDoorsAllowedAsync(1, cancellationToken);
            Console.WriteLine($"Licence: feature licensed {licenseValues.IsFeatureLicensed}, max locks {licenseValues.MaxNumberOfLocks}; one more door allowed: {isDoorAllowed}");

            var doorGroup = new DoorGroup { Site = site, OssSoId = 1, Name = "Staff doors" };
            if (isDoorAllowed)
            {
                doorRepository.Add(Door.Create(site, 1, "Main entrance", null, TimeSpan.FromSeconds(5), null, new[] { doorGroup }));
                // SaveEntitiesAsync of the in-memory store does nothing; the door already counts
                // once Add has run.
                await doorRepository.UnitOfWork.SaveEntitiesAsync(cancellationToken);
            }
            Console.WriteLine($"Doors stored: {await doorRepository.GetNumberOfDoorsAsync(cancellationToken)}");

            // No direct doors are given; access comes only through the door group and its
            // schedule.
            var authorization = new Authorization("Staff", "All staff", new AuthorizedDoor[0],
                new[] { new AuthorizedDoorGroup { DoorGroup = doorGroup, Schedule = schedule } });
            // The window opened a day ago and ends in six hours, which is under the 8-hour cap.
            // Remaining validity is therefore a little under six hours and prints as 05:59.
            var holderAuthorization = new CredentialHolderAuthorization("holder-1", new[] { authorization },
                DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddHours(6), site.CardValidityHours);
            Console.WriteLine($"Credential holder '{holderAuthorization.CredentialHolderId}' valid now: {holderAuthorization.IsValidNow}, card valid for: {holderAuthorization.GetRemainingCardValidity():hh\\:mm}");

            var cardsService = new CardsService(new InMemoryCardsProvider(new[]
            {
                new Card { CardState = CardState.ValidCard, CodeData = "04A1B2C3", CredentialHolderId = "holder-1", CardType = CardType.MifareDESFire }
            }));
            // "FFFFFFFF" is not among the provider's cards, but the stub returns a new UnknownCard
            // rather than null, so reading CardState at 63 is safe.
            foreach (var codeData in new[] { "04A1B2C3", "FFFFFFFF" })
            {
                var card = await cardsService.GetCardByCodeDataAsync(codeData, cancellationToken);
                Console.WriteLine($"Card {codeData}: {card.CardState}");
            }

            var updater = Updater.Create("127.0.0.1", 4711, "Front desk", "Card programming station");
            // Create raised UpdaterAddedDomainEvent and MarkAsInitialized adds an
            // UpdaterModifiedDomainEvent, so two events and a 16-byte key are printed.
            updater.MarkAsInitialized();
            Console.WriteLine($"Updater '{updater.Name}' at {updater.IPAddress}:{updater.Port}, initialized: {updater.IsInitialized}, key of {updater.SecureChannelKey.Length} bytes, events: {updater.DomainEvents.Count}");
        }
    }
}
