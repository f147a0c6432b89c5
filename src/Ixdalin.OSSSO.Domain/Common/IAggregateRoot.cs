/*
 * Declares an empty marker interface that adds no members to implementing types.
 */
namespace Ixdalin.OSSSO.Domain.Common
{
    public interface IAggregateRoot
    {
    }
}
