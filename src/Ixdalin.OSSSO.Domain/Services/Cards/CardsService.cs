/*
 * Thin domain service that forwards card lookups by code data to the injected provider, passing
 * the cancellation token through.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.Services.Cards
{
    public class CardsService : ICardsService
    {
        private readonly ICardsProvider _cardsProvider;

        public CardsService(ICardsProvider cardsProvider)
        {
            // A null provider fails here rather than at the first lookup.
            _cardsProvider = cardsProvider ?? throw new ArgumentNullException(nameof(cardsProvider));
        }

        public Task<Card> GetCardByCodeDataAsync(
            string codeData,
            CancellationToken cancellationToken)
        {
            return _cardsProvider.GetCardByCodeDataAsync(codeData, cancellationToken);
        }
    }
}
