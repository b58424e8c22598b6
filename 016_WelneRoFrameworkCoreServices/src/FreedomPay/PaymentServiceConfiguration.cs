/*
 * Holds the payment service's base address, parsed once into a Uri.
 */
using System;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public class PaymentServiceConfiguration
    {
        public PaymentServiceConfiguration(string baseAddress)
        {
            Guard.NotEmpty(baseAddress, "baseAddress");

            // Throws on text that is not an absolute URI.
            this.BaseUri = new Uri(baseAddress);
        }

        public Uri BaseUri { get; private set; }
    }
}
