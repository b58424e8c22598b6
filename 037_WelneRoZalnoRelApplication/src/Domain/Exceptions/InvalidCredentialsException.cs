/*
 * User-friendly DomainException with no extra members; creating it takes a message and the
 * underlying exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class InvalidCredentialsException : DomainException, IUserFriendlyException
    {
        public InvalidCredentialsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
