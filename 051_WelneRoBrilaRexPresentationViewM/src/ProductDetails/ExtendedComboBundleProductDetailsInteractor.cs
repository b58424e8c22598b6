/*
 * Drives the product details screen for an extended combo bundle, where a product can only be
 * added, not edited. Init keeps a weak handle on the view model and stores each pushed
 * CurrentProductInfo, which the add path and its analytics read, so Init and a first product must
 * come first. Adding runs the add-to-bundle command under a loading notification, then tracks a
 * choose event and navigates back with Ok. Product loading reads the bundle state from the combo
 * container and passes its bundle type id, where the default interactor passes the bundle id from
 * the product info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Application.Analytics;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <inheritdoc />
    public class ExtendedComboBundleProductDetailsInteractor : CompositeInteractor, IProductDetailsInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IProductService _productService;
        private readonly IComboBundleContainer _comboProductContainer;
        private readonly IAddProductToComboBundleCommand _addProductToComboBundleCommand;

        /// <summary>
        /// Held weakly so the view model can be collected; methods check TryGetTarget and skip
        /// their work if it is gone.
        /// </summary>
        private WeakReference<ProductDetailsViewModel> _lifecycleViewModel;

        public ExtendedComboBundleProductDetailsInteractor(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IUserInteractionService userInteractionService,
            IProductService productService,
            IComboBundleContainer comboProductContainer,
            IAddProductToComboBundleCommand addProductToComboBundleCommand)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _userInteractionService = userInteractionService;
            _productService = productService;
            _comboProductContainer = comboProductContainer;
            _addProductToComboBundleCommand = addProductToComboBundleCommand;
        }

        public void Init(ProductDetailsViewModel viewModel, IObservable<CurrentProductInfo> productChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            _lifecycleViewModel = new WeakReference<ProductDetailsViewModel>(viewModel);

            // Keeps ProductInfo current with each pushed value; the subscription is placed in
            // lifecycleDisposable alongside the screen's other lifecycle items.
            productChanged
                .Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }

        private CurrentProductInfo ProductInfo { get; set; }

        private void OnProductChanged(CurrentProductInfo productInfo)
        {
            ProductInfo = productInfo;
        }

        public async Task ApplyProductAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken = default)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel detailsViewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                // Rebuilds the request and keeps its order, product, quantity, size, name and
                // customizations. Cost and calories come from the current product info, and the
                // fourth text field and the field after customizations are cleared.
                var request = new AddProductRequest(
                    addProductRequest.OrderId,
                    addProductRequest.ProductId,
                    addProductRequest.Quantity,
                    string.Empty,
                    addProductRequest.SizeId,
                    addProductRequest.Name,
                    addProductRequest.Customizations,
                    null,
                    ProductInfo.Cost,
                    ProductInfo.TotalCalories,
                    false);

                // The success handler receives the caller's original request rather than the
                // rebuilt one, and reads only its quantity.
                await _operationFactory.Create(detailsViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(c => _addProductToComboBundleCommand.InvokeAsync(request))
                    .OnSuccessAsync((_, token) => AddToBundleSuccessAsync(addProductRequest, token))
                    .ExecuteAsync(cancellationToken);
            }
        }

        public Task ApplyProductAsync(UpdateProductRequest updateProductRequest, CancellationToken cancellationToken = default)
        {
            //Can't edit Extended CB_Product
            return Task.CompletedTask;
        }

        /// <summary>
        /// Tracks a choose event from the current modifiers, then closes the screen with Ok and an
        /// empty result unless the token is cancelled.
        /// </summary>
        private Task AddToBundleSuccessAsync(AddProductRequest addProductRequest, CancellationToken cancellationToken)
        {
            // Unlike the default interactor, selected options are reported by name, so no pickle
            // choice rewrite is applied before tracking.
            var eventModel = new ComboEventModel
            {
                ItemId = ProductInfo.Id,
                ItemName = ProductInfo.Name,
                Quantity = addProductRequest.Quantity.ToString(),
                Added = ProductInfo.ProductModifiers
                    .GetAddedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Replaced = ProductInfo.ProductModifiers
                    .GetReplacedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Removed = ProductInfo.ProductModifiers
                    .GetRemovedModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Extra = ProductInfo.ProductModifiers
                    .GetExtraModifiers()
                    .Select(modifier => modifier.Name)
                    .ToList(),
                Options = ProductInfo.ProductModifiers
                    .GetSelectedOptions()
                    .Select(option => option.Name)
                    .ToList()
            };

            Analytics.Current.TrackChoose2(eventModel);

            if (!cancellationToken.IsCancellationRequested)
            {
                SetResult(ResultCode.Ok, new SelectProductFlowResult());
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Same leave flow as the default interactor: a changed product needs confirmation, and
        /// only a confirmed or unchanged screen is closed with Canceled.
        /// </summary>
        public async Task NavigateBackAsync(bool isProductChanged)
        {
            var canNavigateBack = true;

            if (isProductChanged)
            {
                canNavigateBack = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ProductDetails_LeaveConfirmationTitle_Text,
                    Strings.ProductDetails_CustomizationLeaveConfirmationDescription_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }

            if (canNavigateBack)
            {
                SetResult(ResultCode.Canceled, new SelectProductFlowResult());
            }
        }

        /// <summary>
        /// Navigates back with the given result code through the navigation service; skipped if the
        /// view model has been collected.
        /// </summary>
        private void SetResult(ResultCode resultCode, SelectProductFlowResult result)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel))
            {
                _navigationService.NavigateBack(viewModel, resultCode, result);
            }
        }

        /// <summary>
        /// Fetches the bundle state from the combo container before checking the view model, so
        /// that call is made even when the method then returns null. It also runs outside the
        /// loading notification.
        /// </summary>
        public async Task<Product> GetProductAsync(long locationId, string productId, CancellationToken cancellationToken = default)
        {
            var bundleState = await _comboProductContainer.GetComboBundleStateAsync();
            var bundle = bundleState;

            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                Product result = null;

                // The current bundle's type id is passed as the third argument, and result stays
                // null unless OnSuccess runs.
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _productService.GetProductAsync<Product>(locationId, productId, bundle.Bundle.BundleTypeId, token))
                    .OnSuccess(res => result = res)
                    .ExecuteAsync(cancellationToken);

                return result;
            }

            return null;
        }
    }
}
