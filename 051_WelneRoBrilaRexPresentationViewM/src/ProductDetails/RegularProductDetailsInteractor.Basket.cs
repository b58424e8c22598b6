/*
 * Handles the basket side of the regular product details interactor: adding or updating a product
 * through order commands, loading a product, and leaving the screen. Init must run first, because
 * every operation reads the view model from a weak reference set there, and the latest product
 * info from a subscription. Add and update run as operations with a loading notification. On
 * success they track analytics and navigate back with an Ok result and a user message. An invalid
 * order time error is passed to the attached invalid-order-time interactor. Leaving after changes
 * asks the user to confirm.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    public partial class RegularProductDetailsInteractor : CompositeInteractor, IProductDetailsInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IProductService _productService;
        private readonly IAddProductCommand _addProductCommand;
        private readonly IUpdateProductCommand _updateProductCommand;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;
        /// <summary>
        /// Weak so the interactor does not keep the screen's view model alive; null until Init
        /// runs.
        /// </summary>
        private WeakReference<ProductDetailsViewModel> _contextViewModel;

        public RegularProductDetailsInteractor(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IUserInteractionService userInteractionService,
            IProductService productService,
            IAddProductCommand addProductCommand,
            IUpdateProductCommand updateProductCommand,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _productService = productService;
            _userInteractionService = userInteractionService;
            _addProductCommand = addProductCommand;
            _updateProductCommand = updateProductCommand;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;

            // Attached to this composite interactor, and also kept in a field for the error
            // handler below.
            Attach(invalidOrderTimeInteractor);
        }

        /// <summary>
        /// Latest product info from the subscription, read by the analytics calls on success; it
        /// stays null if no update has arrived.
        /// </summary>
        private CurrentProductInfo ProductInfo { get; set; }

        public void Init(ProductDetailsViewModel viewModel, IObservable<CurrentProductInfo> productChanged,
            ICollection<IDisposable> lifecycleDisposable)
        {
            // Base Init first, then the weak reference that every operation in this part depends
            // on.
            Init(viewModel);

            _contextViewModel = new WeakReference<ProductDetailsViewModel>(viewModel);

            productChanged
                .Subscribe(OnProductChanged)
                .TrackBy(lifecycleDisposable);
        }

        private void OnProductChanged(CurrentProductInfo productInfo)
        {
            ProductInfo = productInfo;
        }

        public async Task ApplyProductAsync(
            AddProductRequest addProductRequest, CancellationToken cancellationToken = default)
        {
            // Nothing runs if the view model is gone or cancellation was already requested; the
            // returned task then completes without adding anything.
            if (_contextViewModel.TryGetTarget(out var viewModel) && !cancellationToken.IsCancellationRequested)
            {
                // Only InvalidOrderTimeException has an error handler registered here.
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _addProductCommand.InvokeAsync(addProductRequest))
                    .OnSuccessAsync((_, ct) => AddToBasketSuccessAsync(addProductRequest, ct))
                    .OnErrorAsync<InvalidOrderTimeException>(OnInvalidOrderTimeErrorAsync)
                    .ExecuteAsync(cancellationToken);
            }
        }

        public async Task ApplyProductAsync(
            UpdateProductRequest updateProductRequest, CancellationToken cancellationToken = default)
        {
            // Same flow as the add overload, using the update command and its own success handler.
            if (_contextViewModel.TryGetTarget(out var viewModel) && !cancellationToken.IsCancellationRequested)
            {
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _updateProductCommand.InvokeAsync(updateProductRequest))
                    .OnSuccessAsync((_, ct) => UpdateBasketSuccessAsync(updateProductRequest, ct))
                    .OnErrorAsync<InvalidOrderTimeException>(OnInvalidOrderTimeErrorAsync)
                    .ExecuteAsync(cancellationToken);
            }
        }

        private Task AddToBasketSuccessAsync(
            AddProductRequest addProductRequest, CancellationToken cancellationToken)
        {
            // Cancellation is checked again, so a cancelled operation neither tracks analytics nor
            // navigates back.
            if (!cancellationToken.IsCancellationRequested)
            {
                var resultData = new SelectProductFlowResult
                {
                    UserNotificationMessage = Strings.ProductDetails_UserNotification_ItemAddedToBasket
                };

                // Tracked with the size name taken from the request.
                AppAnalytics.Instance.TrackAddToCart(
                    ProductInfo, addProductRequest.IsSuggestedSell, addProductRequest.SizeName);

                SetResult(ResultCode.Ok, resultData);
            }

            return Task.CompletedTask;
        }

        private async Task OnInvalidOrderTimeErrorAsync(
            OperationError<InvalidOrderTimeException> error, CancellationToken cancellationToken)
        {
            await _invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync(error, cancellationToken);
        }

        private Task UpdateBasketSuccessAsync(
            UpdateProductRequest updateProductRequest, CancellationToken cancellationToken)
        {
            if (!cancellationToken.IsCancellationRequested)
            {
                var resultData = new SelectProductFlowResult
                {
                    UserNotificationMessage = Strings.ProductDetails_UserNotification_ItemUpdatedInBasket
                };

                // An update is tracked with the same add-to-cart event, passing the request's Name
                // where the add path passes SizeName.
                AppAnalytics.Instance.TrackAddToCart(
                    ProductInfo, updateProductRequest.IsSuggestedSell, updateProductRequest.Name);

                SetResult(ResultCode.Ok, resultData);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// With no changes, the screen closes at once; with changes, it closes only if the user
        /// confirms in the flyout. Either way the result is Canceled with an empty flow result.
        /// </summary>
        public async Task NavigateBackAsync(bool isProductChanged)
        {
            var allowBack = true;

            if (isProductChanged)
            {
                allowBack = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ProductDetails_LeaveConfirmationTitle_Text,
                    Strings.ProductDetails_CustomizationLeaveConfirmationDescription_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }

            if (allowBack)
            {
                SetResult(ResultCode.Canceled, new SelectProductFlowResult());
            }
        }

        public async Task<Product> GetProductAsync(
            long locationId, string productId, CancellationToken cancellationToken = default)
        {
            // Returns null when the view model is gone or cancellation was requested. It also
            // returns null when the operation does not succeed, because result is set only in
            // OnSuccess.
            if (_contextViewModel.TryGetTarget(out var viewModel) && !cancellationToken.IsCancellationRequested)
            {
                Product result = null;

                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _productService.GetProductAsync<Product>(
                        locationId, productId,
                        token: token))
                    .OnSuccess(res => result = res)
                    .ExecuteAsync(cancellationToken);

                return result;
            }

            return null;
        }

        /// <summary>
        /// Closes the screen through navigation with the given result, and does nothing if the view
        /// model has been collected.
        /// </summary>
        private void SetResult(ResultCode resultCode, SelectProductFlowResult result)
        {
            if (_contextViewModel.TryGetTarget(out var viewModel))
            {
                _navigationService.NavigateBack(viewModel, resultCode, result);
            }
        }
    }
}
