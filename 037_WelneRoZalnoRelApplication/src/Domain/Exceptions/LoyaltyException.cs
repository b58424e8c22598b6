/*
 * User-friendly DomainException subtype that passes its message and inner exception unchanged to
 * DomainException.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class LoyaltyException : DomainException, IUserFriendlyException
    {
        public LoyaltyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
