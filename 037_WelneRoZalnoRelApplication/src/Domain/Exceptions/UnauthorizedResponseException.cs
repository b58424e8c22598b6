/*
 * User-friendly DomainException that can be raised with just a message or together with the
 * exception that caused it.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class UnauthorizedResponseException : DomainException, IUserFriendlyException
    {
        public UnauthorizedResponseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public UnauthorizedResponseException(string message)
            : base(message)
        {
        }
    }
}
