/*
 * Separate user-friendly DomainException type whose constructor passes the message and inner
 * exception straight to the base.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class TipsCodeException : DomainException, IUserFriendlyException
    {
        public TipsCodeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
