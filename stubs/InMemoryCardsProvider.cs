// Stand-in for the card management system: holds the cards it is given and finds them by their code data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.OSSSO.Domain.Services.Cards;

namespace Ixdalin.OSSSO.Stubs
{
    public class InMemoryCardsProvider : ICardsProvider
    {
        private readonly List<Card> _cards;

        public InMemoryCardsProvider(IEnumerable<Card> cards)
        {
            _cards = cards?.ToList() ?? throw new ArgumentNullException(nameof(cards));
        }

        public Task<Card> GetCardByCodeDataAsync(string codeData, CancellationToken cancellationToken)
        {
            var card = _cards.FirstOrDefault(c => c.CodeData == codeData) ?? new Card
            {
                CardState = CardState.UnknownCard,
                CodeData = codeData
            };

            return Task.FromResult(card);
        }
    }
}
