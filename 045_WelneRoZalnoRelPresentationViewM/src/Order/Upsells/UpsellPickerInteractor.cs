/*
 * Backs the upsell picker. GetUpsellsAsync loads suggested items from the order service in an
 * operation that shows a loading indicator, and keeps them in _upsells. SelectUpsellAsync logs the
 * pick and its position to analytics, then takes one of two paths. A customizable item goes back
 * to the picker's view model as an Ok result. Any other item is added to the order directly and,
 * on success, a short notification is shown and the picker closes with a Canceled result. Results
 * reach the view model only when it implements ILifecycleViewModelWithResult for
 * UpsellPickerResult.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Views.Interactor;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Presentation.Extensions;
using Microsoft.Rest;
using Resource = WelneRo.ZalnoRel.Common.Resources.Strings;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.Upsells
{
    public class UpsellPickerInteractor :
        FrameworkInteractor,
        IUpsellPickerInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IOrderService _orderService;
        private IReadOnlyCollection<UpsellItem> _upsells;

        public UpsellPickerInteractor(
            IOperationFactory operationFactory,
            IInAppNotificationService inAppNotificationService,
            IOrderService orderService)
        {
            _operationFactory = operationFactory;
            _inAppNotificationService = inAppNotificationService;
            _orderService = orderService;
        }

        public async Task<IReadOnlyCollection<UpsellItem>> GetUpsellsAsync()
        {
            // Starts as an empty list, so a failed or handled load returns and stores an empty
            // collection. After such a load _upsells is not null, and GetIndex then gives -1
            // instead of reading the picker's list.
            IReadOnlyCollection<UpsellItem> upsells = new List<UpsellItem>();

            await _operationFactory
                .Create(GetViewModel())
                .WithLoadingNotification()
                .WithExpressionAsync(
                    token => _orderService.GetUpsellsAsync())
                .OnSuccess(result => upsells = result)
                .OnError<HttpOperationException>(error =>
                {
                    // Server-error and not-found responses are marked handled, so they end quietly
                    // with the empty list; other HTTP errors stay unhandled.
                    error.Handled =
                        error.Exception.Response?.StatusCode == HttpStatusCode.InternalServerError
                        || error.Exception.Response?.StatusCode == HttpStatusCode.NotFound;
                })
                .ExecuteAsync();

            _upsells = upsells;

            return upsells;
        }


        public async Task SelectUpsellAsync(UpsellItem item)
        {
            var index = GetIndex(item);

            // GetIndex reads _upsells, or the picker's list when GetUpsellsAsync has not run here.
            AppAnalytics.Instance.TrackSuggestedSellEvent(item, index);

            // Customizable items need further choices, so they are handed back to the caller
            // instead of being added here.
            if (item.IsCustomizable)
            {
                var result = new UpsellPickerResult(item);
                SetResult(ResultCode.Ok, result);
            }
            else
            {
                await _operationFactory
                    .Create(GetViewModel())
                    .WithLoadingNotification()
                    .WithExpressionAsync(
                        token => _orderService.AddUpsellAsync(item))
                    .OnSuccess(() =>
                    {
                        // The notification is not awaited, so the picker closes without waiting
                        // for it.
                        _inAppNotificationService
                            .PushNotificationAsync(Resource.ProductDetails_AddToBasket_Notification, null, InAppNotificationType.Default, 2)
                            .FireAndForget();

                        // The item is already in the order, so the picker closes with Canceled and
                        // an empty result, leaving the caller no item to process.
                        ClosePicker();
                    })
                    .ExecuteAsync();
            }
        }

        private void ClosePicker()
        {
            SetResult(ResultCode.Canceled, new UpsellPickerResult());
        }

        private void SetResult(ResultCode resultCode, UpsellPickerResult result)
        {
            // If the view model does not implement the result interface, the result is dropped
            // without an error.
            if (GetViewModel() is ILifecycleViewModelWithResult<UpsellPickerResult> viewModel)
            {
                viewModel.SetResult(resultCode, result);
            }
        }

        private int GetIndex(UpsellItem item)
        {
            // Lookup is by ProductId, so the first item with that id gives the index; with no
            // match the result is -1. Until this interactor loads a list itself, the list is the
            // one the picker shows: the order review loaded it and handed it over in the picker's
            // parameters.
            var productIds = _upsells?.Select(x => x.ProductId) ?? (GetViewModel() as UpsellPickerViewModel)?.Items.Select(x => x.ProductId);
            return productIds.ToList().IndexOf(item.ProductId);
        }
    }
}
