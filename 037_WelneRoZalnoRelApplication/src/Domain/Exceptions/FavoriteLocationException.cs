/*
 * User-friendly DomainException whose single constructor needs an inner exception as well as the
 * message.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class FavoriteLocationException : DomainException, IUserFriendlyException
    {
        public FavoriteLocationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
