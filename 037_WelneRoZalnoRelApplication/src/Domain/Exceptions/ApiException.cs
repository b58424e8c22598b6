/*
 * User-friendly DomainException that wraps a message and its cause; PaymentException derives from
 * it, so every payment exception is also an ApiException.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class ApiException : DomainException, IUserFriendlyException
    {
        public ApiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
