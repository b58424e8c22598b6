/*
 * Drives the review step of the combo flow for a new bundle. It keeps the latest bundle state and
 * order pushed through Activate's subscriptions, builds one add-product request with a child for
 * each selected item, and sends it through a loading-notified operation. Init must run first,
 * because it stores the parameters and the weak view-model reference that every exit path uses.
 * Success, editing an item and going back all end in SetResult, which navigates back with a
 * ComboFlowResult only while the view model is alive and its lifecycle is not cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    using Order = WelneRo.Framework.Core.Services.Order.Models.Order;
    public class RegularComboReviewInteractor : CompositeInteractor, IComboReviewInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly INavigationService _navigationService;
        private readonly IOrderRepository _orderRepository;
        private readonly IAddProductCommand _addProductCommand;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;

        /// <summary>
        /// Set by Init. Its IsSuggestedSell flag is copied onto the bundle request and every child
        /// request, and the whole object is passed to analytics.
        /// </summary>
        private ComboReviewParameters _parameters;
        /// <summary>
        /// Weak, so the interactor does not keep the screen alive. Once the target has been
        /// collected, GetApplyActionText returns an empty string and SetResult does nothing.
        /// </summary>
        private WeakReference<ComboReviewViewModel> _lifecycleViewModel;

        public RegularComboReviewInteractor(
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            INavigationService navigationService,
            IOrderRepository orderRepository,
            IAddProductCommand addProductCommand,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor)
        {
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<RegularComboReviewInteractor>();
            _navigationService = navigationService;
            _orderRepository = orderRepository;
            _addProductCommand = addProductCommand;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;

            // Registers the injected invalid-order-time interactor with the composite base during
            // construction, before Init runs.
            Attach(_invalidOrderTimeInteractor);
        }

        /// <summary>
        /// Last value from the comboBundleChanged stream; it is null until the first emission after
        /// Activate.
        /// </summary>
        private ComboBundleState BundleState { get; set; }

        /// <summary>
        /// Last order published by the repository; while it is null, every request carries a null
        /// order id.
        /// </summary>
        private Order Order { get; set; }

        public void Init(ComboReviewViewModel viewModel, ComboReviewParameters parameters)
        {
            // The base Init receives the view model before this class keeps its own weak reference
            // to it.
            Init(viewModel);
            _parameters = parameters;
            _lifecycleViewModel = new WeakReference<ComboReviewViewModel>(viewModel);
        }

        public void Activate(
            IObservable<ComboBundleState> comboBundleChanged,
            ICollection<IDisposable> lifecycleDisposable)
        {
            // Both subscriptions are added to the caller's disposable collection, so they end when
            // that collection is disposed.
            comboBundleChanged.Subscribe(ComboBundle_Changed).TrackBy(lifecycleDisposable);
            _orderRepository.OrderChanged.Subscribe(Order_Changed).TrackBy(lifecycleDisposable);
        }

        private void ComboBundle_Changed(ComboBundleState comboBundleState)
        {
            BundleState = comboBundleState;
        }

        private void Order_Changed(Order order)
        {
            Order = order;
        }

        public async Task ApplyComboBundleAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request is built from the cached state before the operation starts, so later
            // bundle or order changes do not alter what is sent. BundleState must already have
            // been delivered through Activate.
            var addProductRequest = CreateAddProductRequest(BundleState.Bundle, Order);

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _addProductCommand.InvokeAsync(addProductRequest))
                .OnSuccessAsync((_, ct) => ComboBundle_Added(addProductRequest, BundleState, ct))
                .ExecuteAsync(cancellationToken);
        }

        private AddProductRequest CreateAddProductRequest(ComboBundle bundle, Order order)
        {
            // Child items come from the cached BundleState, which is the same bundle
            // ApplyComboBundleAsync passes in. Only each item's SelectedItem is used.
            var comboBundleMenuItems = BundleState.Bundle.Items.Select(i => i.SelectedItem).ToList();

            var childProducts = new List<AddProductRequest>();
            foreach (var comboBundleMenuItem in comboBundleMenuItems)
            {
                // A null modifier list stays null. Otherwise every modifier is sent with quantity
                // 1, and a missing cost becomes the default value.
                var modifiers = comboBundleMenuItem.SelectedModifiers
                    ?.Select(m => new OrderProductModifier(m.Id, m.Name, m.Cost ?? default) { Quantity = 1 });

                var addProductRequest = new AddProductRequest(
                    order?.Id,
                    comboBundleMenuItem.Id,
                    quantity: 1,
                    specialInstructions: string.Empty,
                    sizeId: comboBundleMenuItem.SelectedSizeId,
                    name: comboBundleMenuItem.Name,
                    customizations: modifiers,
                    isSuggestedSell: _parameters.IsSuggestedSell);

                childProducts.Add(addProductRequest);
            }

            // The parent request names the bundle type as its product, with quantity 1 and the
            // children built above. For example, a bundle with three selected items yields one
            // request holding three children.
            return new AddProductRequest(
                orderId: order?.Id,
                productId: bundle.BundleTypeId,
                quantity: 1,
                specialInstructions: string.Empty,
                childProducts: childProducts,
                isSuggestedSell: _parameters.IsSuggestedSell);
        }

        public void EditProduct(ComboBundleItem bundleItem, ComboReviewMode mode)
        {
            // A null item is ignored. Otherwise the screen closes as Canceled, and the
            // ComboFlowResult carries the item's id.
            if (bundleItem != null)
            {
                var comboFlowResult = new ComboFlowResult(bundleItem.Id);
                SetResult(ResultCode.Canceled, comboFlowResult);
            }
        }

        private async Task ComboBundle_Added(
            AddProductRequest addProductRequest,
            ComboBundleState bundleState,
            CancellationToken cancellationToken)
        {
            // When the token is cancelled after the add succeeded, neither analytics nor the Ok
            // navigation happen.
            if (!cancellationToken.IsCancellationRequested)
            {
                AppAnalytics.Instance.TrackAddToCart(addProductRequest, bundleState, _parameters);
                // Unlike EditProduct, no item id is passed; instead the result carries the
                // added-to-basket message.
                var comboFlowResult = new ComboFlowResult(null)
                {
                    UserNotificationMessage = Strings.ComboReview_UserNotification_ItemAddedToBasket
                };
                SetResult(ResultCode.Ok, comboFlowResult);
            }
        }


        public string GetApplyActionText()
        {
            // Formats the button caption with the view model's total price. A missing price
            // inserts an empty string, and a collected view model yields an empty caption.
            return _lifecycleViewModel.TryGetTarget(out var vm)
                ? string.Format(
                    Strings.ComboReview_ApplyBundle_Action_Format,
                    vm.TotalPrice.HasValue ? PriceFormatter.FormatPrice(vm.TotalPrice.Value) : string.Empty)
                : string.Empty;
        }

        public Task NavigateBackAsync()
        {
            // Going back is a plain cancel with no item id. The work is synchronous, so a
            // completed task is returned.
            SetResult(ResultCode.Canceled, new ComboFlowResult(null));

            return Task.CompletedTask;
        }

        public void SetResult(ResultCode resultCode, ComboFlowResult result)
        {
            // Navigation happens only while the view model exists and its lifecycle token is not
            // cancelled. A late success callback or back press therefore cannot navigate from a
            // finished screen.
            if (_lifecycleViewModel.TryGetTarget(out var vm))
            {
                if (!vm.LifecycleCancellationToken.IsCancellationRequested)
                {
                    _navigationService.NavigateBack(vm, resultCode, result);
                }
            }
        }
    }
}
