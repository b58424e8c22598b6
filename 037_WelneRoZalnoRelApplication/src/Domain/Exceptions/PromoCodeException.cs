/*
 * User-friendly DomainException subtype with a single constructor that takes a message and an
 * inner exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class PromoCodeException : DomainException, IUserFriendlyException
    {
        public PromoCodeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
