using System;
using FlexiMvvm.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// Exception thrown when issue with creating order.
    /// </summary>
    public class OrderException : DomainException, IUserFriendlyException
    {
        /// <inheritdoc />
        public OrderException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
