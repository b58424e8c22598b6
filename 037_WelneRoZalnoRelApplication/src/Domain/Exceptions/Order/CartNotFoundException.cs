/*
 * Order-namespace DomainException marked user-friendly, always constructed with both a message and
 * an inner exception.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions.Order
{
    public class CartNotFoundException : DomainException, IUserFriendlyException
    {
        public CartNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
