/*
 * Drives the upsell picker by loading the upsell list and handling a tap on an item. Each backend
 * call runs through an operation built on the current view model, with a loading notification. A
 * customizable item ends the picker with an Ok result carrying the item. Any other item is added
 * straight to the basket without setting a result, and an in-app confirmation is shown. Analytics
 * and results reach the view model only when it has the expected type.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Upsells
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using FlexiMvvm.Operations;
    using WelneRo.Framework.Analytics;
    using WelneRo.Framework.Application.Services.UserInteraction;
    using WelneRo.Framework.Core.Services.Order.Commands;
    using WelneRo.Framework.Core.Services.Order.OrderUpsell;
    using WelneRo.Framework.FeatureToggles;
    using WelneRo.Framework.Operations;
    using WelneRo.Framework.Ordering.Upsells;
    using WelneRo.Framework.Ordering.Upsells.Views;
    using WelneRo.Framework.Resources;
    using WelneRo.Framework.Views.Interactor;

    public class UpsellPickerInteractor : FrameworkInteractor, IUpsellPickerInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IAddUpsellCommand _addUpSellCommand;
        private readonly IGetUpsellsCommand _getUpsellsCommand;
        private readonly IFeatureTogglesService _featureTogglesService;

        public UpsellPickerInteractor(
            IOperationFactory operationFactory,
            IUserInteractionService userInteractionService,
            IAddUpsellCommand addUpSellCommand,
            IGetUpsellsCommand getUpsellsCommand,
            IFeatureTogglesService featureTogglesService)
        {
            _operationFactory = operationFactory;
            _userInteractionService = userInteractionService;
            _addUpSellCommand = addUpSellCommand;
            _getUpsellsCommand = getUpsellsCommand;
            _featureTogglesService = featureTogglesService;
        }

        public async Task<IReadOnlyCollection<UpsellItem>> GetUpsellsAsync()
        {
            // Starts as an empty list, so a load that never succeeds returns an empty collection
            // instead of null.
            IReadOnlyCollection<UpsellItem> upsells = new List<UpsellItem>();
            
            await _operationFactory
                .Create(GetViewModel())
                .WithLoadingNotification()
                .WithExpressionAsync(token => _getUpsellsCommand.InvokeAsync())
                .OnSuccess(result => upsells = result)
                .ExecuteAsync();
            return upsells;
        }

        public async Task SelectUpsellAsync(UpsellItem item)
        {
            // The selection is tracked before branching, so both customizable and plain items are
            // recorded.
            TrackSelectItem(item);

            if (item.IsCustomizable)
            {
                // The item goes back to the caller in the result instead of being added here.
                var result = new UpsellPickerResult(item);
                SetResult(FlexiMvvm.ViewModels.ResultCode.Ok, result);
            }
            else
            {
                var request = new AddUpsellRequest(item);
                await _operationFactory
                    .Create(GetViewModel())
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _addUpSellCommand.InvokeAsync(request))
                    .OnSuccess(() =>
                    {
                        TrackAddToCart(item);
                        _userInteractionService.ShowInAppMessageNotification(Strings.UpSell_UserNotification_ProductAddedToBasket);
                    })
                    .ExecuteAsync();
            }
        }

        private void TrackSelectItem(UpsellItem item)
        {
            // Skipped when the view model is not an UpsellPickerViewModel, because its Items list
            // is needed for the analytics event.
            if(GetViewModel() is UpsellPickerViewModel viewModel)
            {
                AppAnalytics.Instance.TrackSelectItem(item, viewModel.Items, _featureTogglesService.IsAnalyticsNapkynChangesEnabled());
            }
        }

        private void TrackAddToCart(UpsellItem item)
        {
            if(GetViewModel() is UpsellPickerViewModel viewModel)
            {
                AppAnalytics.Instance.TrackAddToCart(item, viewModel.Items);
            }
        }

        private void ClosePicker()
        {
            // Cancellation carries an empty result with no item.
            SetResult(FlexiMvvm.ViewModels.ResultCode.Canceled, new UpsellPickerResult());
        }

        private void SetResult(FlexiMvvm.ViewModels.ResultCode resultCode, UpsellPickerResult result)
        {
            // Does nothing when the view model cannot accept a result.
            if(GetViewModel() is FlexiMvvm.ViewModels.ILifecycleViewModelWithResult<UpsellPickerResult> viewModel)
            {
                viewModel.SetResult(resultCode, result);
            }
        }
    }
}
