/*
 * Signals that an order could not be found, and records whether the cause points to an expired
 * order.
 */
using System;
using System.Net;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using Microsoft.Rest;

namespace WelneRo.Framework.Core.Services.Order
{
    public class OrderNotFoundException : OrderException, IUserFriendlyException
    {
        public OrderNotFoundException(string message, Exception innerException = null) : base(message, innerException)
        {
            // The order counts as expired when the inner exception is an HTTP failure with a 404
            // response, or a payment error; any other or null inner exception gives false.
            IsOrderExpired = (innerException as HttpOperationException)?.Response?.StatusCode == HttpStatusCode.NotFound
                             || innerException is PaymentErrorException;
        }

        public bool IsOrderExpired { get; }
    }
}
