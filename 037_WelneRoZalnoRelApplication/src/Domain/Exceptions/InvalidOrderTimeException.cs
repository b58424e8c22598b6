/*
 * User-friendly DomainException that, unlike most of its siblings, can be raised with only a
 * message and no inner exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class InvalidOrderTimeException : DomainException, IUserFriendlyException
    {
        public InvalidOrderTimeException(string message)
            : base(message)
        {
        }

        public InvalidOrderTimeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
