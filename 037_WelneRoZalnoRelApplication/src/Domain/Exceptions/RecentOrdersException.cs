/*
 * DomainException marked user-friendly and told apart only by its type; it is built from a message
 * and the exception that caused it.
 */
using System;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class RecentOrdersException : DomainException, IUserFriendlyException
    {
        public RecentOrdersException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
