/*
 * User-friendly DomainException, creatable with or without an inner exception; MenuRepository
 * catches it to reuse its stored menu and ETag.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class NotModifiedResponseException : DomainException, IUserFriendlyException
    {
        public NotModifiedResponseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public NotModifiedResponseException(string message)
            : base(message)
        {
        }
    }
}
