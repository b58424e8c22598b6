/*
 * Root of every exception type in this namespace tree, reached directly or through ApiException;
 * the message-only constructor leaves InnerException null.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class DomainException : Exception
    {
        public DomainException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public DomainException(string message)
            : base(message, null)
        {
        }
    }
}
