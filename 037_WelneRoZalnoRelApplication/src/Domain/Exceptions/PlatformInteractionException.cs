/*
 * DomainException tagged IUserFriendlyException; it exists as its own type and carries only a
 * message and a cause.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class PlatformInteractionException : DomainException, IUserFriendlyException
    {
        public PlatformInteractionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
