/*
 * Domain exception with fixed error code 400 and the caller's message.
 */
namespace Ixdalin.OSSSO.Domain.Exceptions
{
    public class InvalidRequestException : DomainException
    {
        public InvalidRequestException(string message)
            : base(400, message)
        { }
    }
}
