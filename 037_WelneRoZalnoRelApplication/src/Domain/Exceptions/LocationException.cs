/*
 * DomainException marked user-friendly; it adds no data, so only its type tells it apart.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class LocationException : DomainException, IUserFriendlyException
    {
        public LocationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
