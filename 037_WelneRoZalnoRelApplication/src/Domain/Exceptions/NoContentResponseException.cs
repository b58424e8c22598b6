/*
 * User-friendly DomainException that can be built from a message alone or together with the
 * exception that caused it.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class NoContentResponseException : DomainException, IUserFriendlyException
    {
        public NoContentResponseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public NoContentResponseException(string message)
            : base(message)
        {
        }
    }
}
