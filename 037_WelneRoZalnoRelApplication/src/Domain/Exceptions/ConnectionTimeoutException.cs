/*
 * User-friendly DomainException type with no extra state; it passes its message and inner
 * exception straight to the base.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class ConnectionTimeoutException : DomainException, IUserFriendlyException
    {
        public ConnectionTimeoutException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
