/*
 * Error code 400 domain exception, thrown by the aggregate integrity and argument checks.
 */
namespace Ixdalin.OSSSO.Domain.Exceptions
{
    public class InvalidObjectException : DomainException
    {
        public InvalidObjectException(string message)
            : base(400, message)
        { }
    }
}
