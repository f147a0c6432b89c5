/*
 * Domain exception that always reports error code 400 with the given message.
 */
namespace Ixdalin.OSSSO.Domain.Exceptions
{
    public class LicenseExceededException : DomainException
    {
        public LicenseExceededException(string message)
            : base(400, message)
        { }
    }
}
