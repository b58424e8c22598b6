/*
 * Separate user-friendly DomainException type that callers can catch on its own; it carries only a
 * message and an inner exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class DeliverAddressException : DomainException, IUserFriendlyException
    {
        public DeliverAddressException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
