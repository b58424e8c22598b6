using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Navigation;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Application.ViewModels;
using WelneRo.Framework.Core.Services.Activity;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.SuggestedSell;
using WelneRo.BrilaRex.Application.Analytics;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Application.Services.Menu.SuggestedSell;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using WelneRo.BrilaRex.Presentation.ViewModels.SuggestedSell;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <inheritdoc />
    public class RegularProductDetailsInteractor : CompositeInteractor, IProductDetailsInteractor
    {
        /// <summary>
        /// Interactor for standalone products: adds or updates items in the order directly.
        /// </summary>
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IOrderService _orderService;
        private readonly IProductService _productService;
        private readonly IMenuService _menuService;
        private readonly IActivityService _activityService;

        private WeakReference<ProductDetailsViewModel> _lifecycleViewModel;

        public RegularProductDetailsInteractor(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IUserInteractionService userInteractionService,
            IOrderService orderService,
            IProductService productService,
            IMenuService menuService,
            IActivityService activityService)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _userInteractionService = userInteractionService;
            _orderService = orderService;
            _productService = productService;
            _menuService = menuService;
            _activityService = activityService;
        }

        public void Init(ProductDetailsViewModel viewModel, IObservable<CurrentProductInfo> productChanged, ICollection<IDisposable> lifecycleDisposable)
        {
            _lifecycleViewModel = new WeakReference<ProductDetailsViewModel>(viewModel);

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
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                // Marks a commit as in progress before adding, then opens the cart and goes back;
                // the flag is not reset in this path.
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _orderService.SetCommitInProgressAsync(true))
                    .WithExpressionAsync(_ => _orderService.AddProductAsync(addProductRequest, cancellationToken))
                    .OnSuccessAsync(_ =>
                    {
                        // The cart is opened before this page closes; both run only if the add
                        // succeeded.
                        _menuService.NavigateToCart();
                        return Task.CompletedTask;
                    })
                    .OnSuccessAsync(async token =>
                    {
                        _navigationService.NavigateBack(viewModel, ResultCode.Ok, new SelectProductFlowResult());
                        await Task.CompletedTask;
                    })
                    .ExecuteAsync(cancellationToken);
            }
        }

        public async Task ApplyProductAsync(UpdateProductRequest updateProductRequest, CancellationToken cancellationToken = default)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _orderService.UpdateProductAsync(updateProductRequest, cancellationToken))
                    .OnSuccessAsync(async token =>
                    {
                        _navigationService.NavigateBack(viewModel, ResultCode.Ok, new SelectProductFlowResult());
                        await Task.CompletedTask;
                    })
                    .ExecuteAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Adds the product, then replaces the navigation stack with the suggested-sell product
        /// page.
        /// </summary>
        public async Task NavigateToSuggestedSellAsync(
            AddProductRequest addProductRequest,
            SuggestedSellPosModel posModel,
            CancellationToken cancellationToken = default)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification(suppressLoadingDialogDelayMs: 0)
                    .WithExpressionAsync(_ => _orderService.SetCommitInProgressAsync(true))
                    .WithExpressionAsync(_ => _orderService.AddProductAsync(addProductRequest, cancellationToken))
                    .WithExpressionAsync(_ => _orderService.SetCommitInProgressAsync(false))
                    .OnSuccessAsync(_ =>
                    {
                        Analytics.Current.Track(AnalyticsEvents.SuggestedSellAdd);

                        // Navigates to the root first, so the suggested-sell page opens on top of
                        // the root rather than this page.
                        _navigationService.NavigateToRoot(viewModel, NavigationAnimation.SlideDownReveal);
                        _navigationService.NavigateToSuggestedSellProduct(posModel);
                        _activityService.Start();
                        return Task.CompletedTask;
                    })
                    .ExecuteAsync(cancellationToken);
            }
        }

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

            // Also checks that the page is still alive, since the confirmation may outlast it.
            if (canNavigateBack && _lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel))
            {
                _navigationService.NavigateBack(viewModel, ResultCode.Canceled, new SelectProductFlowResult());
            }
        }

        public async Task<Product> GetProductAsync(long locationId, string productId, CancellationToken cancellationToken = default)
        {
            if (_lifecycleViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                Product result = null;

                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _productService.GetProductAsync<Product>(locationId, productId, string.Empty, token))
                    .OnSuccess(res => result = res)
                    .ExecuteAsync(cancellationToken);

                return result;
            }

            return null;
        }
    }
}
