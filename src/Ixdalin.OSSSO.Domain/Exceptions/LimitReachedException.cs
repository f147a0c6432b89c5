/*
 * Domain exception with fixed error code 400 and the caller's message text.
 */
namespace Ixdalin.OSSSO.Domain.Exceptions
{
    public class LimitReachedException : DomainException
    {
        public LimitReachedException(string message)
            : base(400, message)
        { }
    }
}
