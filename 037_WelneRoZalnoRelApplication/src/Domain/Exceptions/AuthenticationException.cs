/*
 * DomainException tagged with IUserFriendlyException, created only from a message plus the
 * exception that caused it.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class AuthenticationException : DomainException, IUserFriendlyException
    {
        public AuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
