using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Loyalty.Commands;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode
{
    /// <summary>
    /// Extensions methods for <see cref="ISimpleIoc"/> to register check in barcode related services.
    /// </summary>
    public static partial class CheckInBarcodeServiceContainerExtensions
    {
        /// <summary>
        /// Registers all the required dependencies to use <see cref="ICheckInBarcodeService"/>.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> to extend.</param>
        /// <param name="checkInBarcodeService">
        /// The <see cref="IServiceProvider"/> to use to configure the <see cref="ICheckInBarcodeService"/>.
        /// </param>
        /// <returns>
        /// The extended altered <see cref="ISimpleIoc"/>.
        /// </returns>
        public static ISimpleIoc ConfigureCheckInBarcodeService(this ISimpleIoc ioc,
            Func<IServiceProvider, ICheckInBarcodeService> checkInBarcodeService)
        {
            // The command factory resolves the service lazily, so registering it before the
            // service is fine.
            ioc.Register<ICheckInBarcodeCommand>(() =>
                new CheckInBarcodeCommand(ioc.Get<ICheckInBarcodeService>()), Reuse.Singleton);
            // The container is passed as the IServiceProvider; the singleton service is built on
            // first request.
            ioc.Register(() => checkInBarcodeService(ioc), Reuse.Singleton);
            return ioc;
        }

        /// <summary>
        /// Registers all the required dependencies to use <see cref="ICheckInBarcodeService"/>.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> to extend.</param>
        /// <param name="platformInvoker">
        /// The platform dependent <see cref="ICheckInBarcodePlatformInvoker"/>.
        /// </param>
        /// <returns>
        /// The extended altered <see cref="ISimpleIoc"/>.
        /// </returns>
        public static ISimpleIoc ConfigureCheckInBarcodeUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, ICheckInBarcodePlatformInvoker> platformInvoker)
        {
            // Defaults to a new CheckInBarcodeErrorResponseHandler instead of resolving
            // IErrorResponseHandler from the container.
            ioc.ConfigureCheckInBarcodeService(c => new CheckInBarcodeService(
                c.GetRequiredService<IConnectivityService>(),
                new CheckInBarcodeErrorResponseHandler(),
                platformInvoker.Invoke(c),
                c.GetRequiredService<ILoggerFactory>()));

            return ioc;
        }

        /// <summary>
        /// Registers all the required dependencies to use <see cref="ICheckInBarcodeService"/>.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> to extend.</param>
        /// <param name="platformInvoker">
        /// The platform dependent <see cref="ICheckInBarcodePlatformInvoker"/>.
        /// </param>
        /// <param name="errorHandler">
        /// The <see cref="IErrorResponseHandler"/> that will be used by default in the <see cref="ICheckInBarcodeService"/>.
        /// By default it will use <see cref="CheckInBarcodeErrorResponseHandler"/>.
        /// </param>
        /// <returns>
        /// The extended altered <see cref="ISimpleIoc"/>.
        /// </returns>
        public static ISimpleIoc ConfigureCheckInBarcodeUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, ICheckInBarcodePlatformInvoker> platformInvoker,
            Func<IServiceProvider, IErrorResponseHandler> errorHandler)
        {
            // Same wiring as above, except the error handler comes from the caller.
            ioc.ConfigureCheckInBarcodeService(c => new CheckInBarcodeService(
                c.GetRequiredService<IConnectivityService>(),
                errorHandler.Invoke(c),
                platformInvoker.Invoke(c),
                c.GetRequiredService<ILoggerFactory>()));

            return ioc;
        }
    }
}
