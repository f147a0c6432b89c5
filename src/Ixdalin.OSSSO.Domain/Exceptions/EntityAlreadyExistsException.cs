/*
 * Domain exception with fixed error code 400 and the caller's message.
 */
namespace Ixdalin.OSSSO.Domain.Exceptions
{
    public class EntityAlreadyExistsException : DomainException
    {
        public EntityAlreadyExistsException(string message)
            : base(400, message)
        { }
    }
}
