/*
 * Order error for failed order creation; it gets IUserFriendlyException through OrderException.
 */
using System;

namespace WelneRo.Framework.Core.Services.Order
{
    public class OrderCanNotBeCreatedException : OrderException
    {
        public OrderCanNotBeCreatedException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
