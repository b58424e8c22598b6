/*
 * User-friendly DomainException with no extra state, constructed from a message and the underlying
 * exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class UserProfileException : DomainException, IUserFriendlyException
    {
        public UserProfileException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
