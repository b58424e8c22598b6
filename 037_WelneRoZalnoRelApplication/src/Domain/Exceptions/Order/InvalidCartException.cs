/*
 * User-friendly DomainException in the order namespace that adds nothing beyond the base message
 * and inner exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions.Order
{
    public class InvalidCartException : DomainException, IUserFriendlyException
    {
        public InvalidCartException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
