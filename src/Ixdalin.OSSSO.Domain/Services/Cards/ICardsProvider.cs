/*
 * Declares a source that resolves a card from its code data string.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Ixdalin.OSSSO.Domain.Services.Cards
{
    public interface ICardsProvider
    {
        Task<Card> GetCardByCodeDataAsync(string codeData, CancellationToken cancellationToken);
    }
}
