/*
 * DomainException subtype flagged IUserFriendlyException, built from a message and the exception
 * behind it.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class MenuException : DomainException, IUserFriendlyException
    {
        public MenuException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
