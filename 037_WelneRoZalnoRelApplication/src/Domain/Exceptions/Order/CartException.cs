/*
 * User-friendly DomainException in the order namespace; it can be raised from a message alone or
 * with a cause.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions.Order
{
    public class CartException : DomainException, IUserFriendlyException
    {
        public CartException(string message)
            : base(message)
        {
        }

        public CartException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
