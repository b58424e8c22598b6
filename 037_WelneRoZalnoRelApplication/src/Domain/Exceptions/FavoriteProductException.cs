/*
 * Separate DomainException type marked IUserFriendlyException, holding nothing beyond the base
 * message and the exception that caused it.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class FavoriteProductException : DomainException, IUserFriendlyException
    {
        public FavoriteProductException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
