/*
 * Declares a service that resolves a card from its code data string.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.Services.Cards
{
    public interface ICardsService
    {
        Task<Card> GetCardByCodeDataAsync(string codeData, CancellationToken cancellationToken);
    }
}
