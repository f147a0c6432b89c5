/*
 * Base for domain errors, carrying an integer ErrorCode alongside the message. The message-only
 * constructor sets 500; the other takes an explicit code, which each subclass here sets to 400.
 */
using System;

namespace Ixdalin.OSSSO.Domain.Exceptions
{
    public class DomainException : Exception
    {
        private const int BaseErrorCode = 500;

        public DomainException(string message = null, Exception innerException = null)
            : base(message, innerException)
        {
            ErrorCode = BaseErrorCode;
        }

        public DomainException(
            int errorCode = BaseErrorCode,
            string message = null,
            Exception innerException = null)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }
}
