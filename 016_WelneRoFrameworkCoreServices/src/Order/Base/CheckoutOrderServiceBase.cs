using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.Base
{
    /// <summary>
    /// Base of the services that work on the checkout order: a returned checkout order is stored
    /// in the checkout container and its order becomes the current order.
    /// </summary>
    public abstract class CheckoutOrderServiceBase : OrderServiceBase
    {
        protected CheckoutOrderServiceBase(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            ICheckoutOrderContainer checkoutOrderContainer,
            IOrderErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory)
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            CheckoutOrderContainer = checkoutOrderContainer.NotNull();
        }

        protected ICheckoutOrderContainer CheckoutOrderContainer { get; }

        protected virtual async Task UpdateCheckoutOrderAsync(CheckoutOrder checkoutOrder)
        {
            await CheckoutOrderContainer.SetCheckoutOrderAsync(checkoutOrder).ConfigureAwait(false);

            if (checkoutOrder?.Order != null)
            {
                await UpdateOrderAsync(checkoutOrder.Order).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Clears the stored checkout order, so it is fetched again on the next read.
        /// </summary>
        protected virtual Task InvalidateCurrentCheckoutOrderAsync()
        {
            return CheckoutOrderContainer.SetCheckoutOrderAsync(null);
        }
    }
}
