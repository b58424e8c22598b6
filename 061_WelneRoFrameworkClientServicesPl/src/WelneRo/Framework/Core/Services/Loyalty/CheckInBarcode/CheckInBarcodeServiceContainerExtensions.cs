using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Invokers.CheckInBarcode;

namespace WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode
{
    /// <summary>
    /// Registers the check-in barcode invoker using the supplied framework client factory.
    /// </summary>
    public static partial class CheckInBarcodeServiceContainerExtensions
    {
        /// <summary>
        /// configures the default invokers for the services.
        /// </summary>
        /// <param name="ioc">The service Locator.</param>
        /// <param name="client">The client.</param>
        public static ISimpleIoc ConfigureCheckInBarcodeUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The client is resolved only when the invoker is constructed.
            ioc.ConfigureCheckInBarcodeUsingCustomInvoker(
                _ => new CheckInBarcodeFrameworkInvoker(client(_)));
            return ioc;
        }
    }
}
