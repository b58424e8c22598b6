/*
 * Declares a contract for the current order options: an initialization flag and task, a setter and
 * a clear call, an event carrying the new OrderOptions, and three change flows, each started from
 * a view-model that can receive results.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar
{
    public interface IOrderOptionsService
    {
        bool IsInitialized { get; }

        OrderOptions OrderOptions { get; }

        event EventHandler<OrderOptions> OrderTypeChanged;

        Task InitializeAsync();

        /// <summary>
        /// userAddress defaults to null, so callers may pass only a restaurant id.
        /// </summary>
        Task SetOrderOptionsAsync(long restaurantId, AddressInfo userAddress = null);

        Task ClearCurrentOrderOptionsAsync();

        Task StartFlowChangeDeliveryAddressAsync(ILifecycleViewModelWithResultHandler viewModel);

        Task StartFlowChangeStoreAsync(
            ILifecycleViewModelWithResultHandler viewModel,
            bool skipCartTransferAcceptance = false);

        Task StartFlowChangeOrderTypeAsync(
            ILifecycleViewModelWithResultHandler viewModel,
            bool skipCartTransferAcceptance = false);
    }
}
