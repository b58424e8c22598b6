/*
 * Adds a product to the order from the product details screen and then sends the user to the
 * suggested-sell product page. The order service's commit-in-progress flag is raised before the
 * add and lowered after it, all inside one operation that shows a loading notification. The flag
 * is lowered again in a finally block so it is not left set. Analytics, navigation and the
 * activity service start happen only after the operation succeeds.
 */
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
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.SuggestedSell;
using WelneRo.BrilaRex.Application.Analytics;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <inheritdoc />
    public partial class RegularProductDetailsInteractor : CompositeInteractor, IProductDetailsInteractor
    {
        /// <summary>
        /// Interactor for standalone products: adds or updates items in the order directly.
        /// </summary>
        private readonly IOrderService _orderService;
        private readonly IMenuService _menuService;
        private readonly IActivityService _activityService;

        /// <summary>
        /// Stores the services this part of the partial class uses; the fields it assigns are
        /// shared with the class's other parts.
        /// </summary>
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

        /// <summary>
        /// Adds the product, then replaces the navigation stack with the suggested-sell product
        /// page.
        /// </summary>
        public async Task NavigateToSuggestedSellAsync(
            AddProductRequest addProductRequest,
            SuggestedSellPosModel posModel,
            CancellationToken cancellationToken = default)
        {
            // Does nothing when the context view model can no longer be obtained or the token is
            // already cancelled, so no product is added and no navigation happens for a screen
            // that is gone.
            if (_contextViewModel.TryGetTarget(out ProductDetailsViewModel viewModel) &&
                !cancellationToken.IsCancellationRequested)
            {
                try
                {
                    // The three expressions run in order: flag on, add the product with the
                    // caller's token, flag off. The zero delay shows the loading dialog at once.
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
                            // The success callback has no asynchronous work, so it returns a
                            // completed task.
                            return Task.CompletedTask;
                        })
                        .ExecuteAsync(cancellationToken);
                }
                finally
                {
                    // Runs however ExecuteAsync ends, including a thrown exception or a
                    // cancellation before the third expression, so the commit flag is cleared;
                    // when everything succeeded, this call sets false a second time.
                    await _orderService.SetCommitInProgressAsync(false);
                }
            }
        }
    }
}
