/*
 * Handles the review step when an existing basket bundle is being changed. It keeps the latest
 * bundle state and order from Activate's subscriptions and sends an update-product request for the
 * basket entry whose id Init took from the parameters. Init must run before the other methods,
 * because they rely on its weak view-model reference and stored id. Editing an item opens the
 * combo wizard in the matching update mode instead of closing this screen. Going back first
 * compares the basket entry with the current selection and asks for confirmation when they differ;
 * every exit goes through SetResult with a ComboReviewResult.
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
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    using Order = WelneRo.Framework.Core.Services.Order.Models.Order;
    public class UpdateBundleComboReviewInteractor : InteractorBase, IComboReviewInteractor
    {
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly INavigationService _navigationService;
        private readonly IOrderRepository _orderRepository;
        private readonly IUpdateProductCommand _updateProductCommand;
        private readonly IUserInteractionService _userInteractionService;

        /// <summary>
        /// Stored by Init and handed to analytics after a successful update.
        /// </summary>
        private ComboReviewParameters _parameters;
        /// <summary>
        /// Weak reference to the screen. ApplyComboBundleAsync, EditProduct and SetResult each
        /// resolve it first and do nothing once it has been collected.
        /// </summary>
        private WeakReference<ComboReviewViewModel> _lifecycleViewModel;

        public UpdateBundleComboReviewInteractor(
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            INavigationService navigationService,
            IOrderRepository orderRepository,
            IUpdateProductCommand updateProductCommand,
            IUserInteractionService userInteractionService)
        {
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<UpdateBundleComboReviewInteractor>();
            _navigationService = navigationService;
            _orderRepository = orderRepository;
            _updateProductCommand = updateProductCommand;
            _userInteractionService = userInteractionService;
        }

        /// <summary>
        /// Latest bundle selection, null until the first emission. ApplyComboBundleAsync logs a
        /// null value and stops, while EditProduct and IsChanged treat it as nothing to do.
        /// </summary>
        private ComboBundleState BundleState { get; set; }

        private Order Order { get; set; }

        /// <summary>
        /// Basket id of the bundle being changed. It is the parent request's orderProductId and is
        /// also used to find the entry in Order.Products when checking for changes.
        /// </summary>
        private long CartBundleId { get; set; }

        public void Init(ComboReviewViewModel viewModel, ComboReviewParameters parameters)
        {
            _parameters = parameters;
            _lifecycleViewModel = new WeakReference<ComboReviewViewModel>(viewModel);
            CartBundleId = parameters.CartBundleId;
        }

        public void Activate(
            IObservable<ComboBundleState> comboBundleChanged,
            ICollection<IDisposable> lifecycleDisposable)
        {
            // Both subscriptions end with the caller's lifecycle collection, not with this
            // interactor.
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
            // No work happens once the screen is gone or the call has already been cancelled.
            if (_lifecycleViewModel.TryGetTarget(out var vm) && !cancellationToken.IsCancellationRequested)
            {
                // Without a bundle state there is nothing to send, so the failure is only logged
                // and the caller sees normal completion.
                if (BundleState == null)
                {
                    _logger.LogError("Cannot update a bundle in the basket due to the bundle state is null.");
                    return;
                }

                // The request is built up front from the cached state, so changes arriving during
                // the operation are not included.
                var updateProductRequest = CreateUpdateProductRequest(CartBundleId, BundleState.Bundle, Order);

                // The operation is created for the view model. Its success callback receives the
                // caller's token rather than the callback's own.
                await _operationFactory.Create(vm)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _updateProductCommand.InvokeAsync(updateProductRequest))
                    .OnSuccessAsync(ct => ComboBundle_Updated(updateProductRequest, BundleState, cancellationToken))
                    .ExecuteAsync(cancellationToken);
            }
        }

        private UpdateProductRequest CreateUpdateProductRequest(long cartBundleId, ComboBundle bundle, Order order)
        {
            // Children are read from the cached BundleState, which is the same bundle passed in.
            // Each child is sent with quantity 1 and an empty name.
            var comboBundleMenuItems = BundleState.Bundle.Items.Select(i => i.SelectedItem).ToList();

            var childProducts = new List<UpdateProductRequest>();
            foreach (var comboBundleMenuItem in comboBundleMenuItems)
            {
                // A null modifier list stays null. Otherwise each modifier goes out with quantity
                // 1, and a missing cost is replaced by the default value.
                var modifiers = comboBundleMenuItem.SelectedModifiers
                    ?.Select(m => new OrderProductModifier(m.Id, m.Name, m.Cost ?? default) { Quantity = 1 });

                var updateProductRequest = new UpdateProductRequest(
                    order?.Id,
                    comboBundleMenuItem.Id,
                    orderProductId: 1,
                    quantity: 1,
                    specialInstructions: string.Empty,
                    sizeId: comboBundleMenuItem.SelectedSizeId,
                    name: string.Empty,
                    customizations: modifiers);

                childProducts.Add(updateProductRequest);
            }

            // The parent request targets the existing basket line through cartBundleId and names
            // the bundle type as its product.
            return new UpdateProductRequest(
                orderId: order?.Id,
                productId: bundle.BundleTypeId,
                orderProductId: cartBundleId,
                quantity: 1,
                specialInstructions: string.Empty,
                childProducts: childProducts);
        }

        public void EditProduct(ComboBundleItem bundleItem, ComboReviewMode mode)
        {
            if (_lifecycleViewModel.TryGetTarget(out var vm))
            {
                if (!vm.LifecycleCancellationToken.IsCancellationRequested)
                {
                    if (bundleItem != null && BundleState != null)
                    {
                        // Maps the review mode onto the wizard mode. For example,
                        // UpdateExtendedBundle opens the wizard as UpdateExtended, and any
                        // non-update mode falls back to Default.
                        var wizardMode = mode switch
                        {
                            ComboReviewMode.UpdateDefaultBundle => ComboWizardMode.UpdateDefault,
                            ComboReviewMode.UpdateExtendedBundle => ComboWizardMode.UpdateExtended,
                            _ => ComboWizardMode.Default
                        };

                        // The wizard reopens on the same bundle type at the chosen item, and never
                        // as a suggested sell.
                        var wizardParameters = new ComboWizardParameters(
                            BundleState.Bundle.BundleTypeId,
                            isSuggestedSell: false,
                            wizardMode,
                            bundleItemId: bundleItem.Id);

                        // Navigates forward to the wizard without calling SetResult.
                        _navigationService.NavigateToComboWizard(vm, wizardParameters);
                    }
                }
            }
        }

        private Task ComboBundle_Updated(
            UpdateProductRequest updateProductRequest,
            ComboBundleState bundleState,
            CancellationToken cancellationToken)
        {
            // A cancelled token skips both analytics and the Ok navigation. The method is
            // synchronous, so it returns a completed task either way.
            if (!cancellationToken.IsCancellationRequested)
            {
                var comboReviewResult = new ComboReviewResult
                {
                    UserNotificationMessage = Strings.ComboReview_UserNotification_ItemUpdatedInBasket
                };

                // The update is reported through the same add-to-cart analytics call that the
                // regular interactor uses for new bundles.
                AppAnalytics.Instance.TrackAddToCart(updateProductRequest, bundleState, _parameters);
                SetResult(ResultCode.Ok, comboReviewResult);
            }

            return Task.CompletedTask;
        }

        public string GetApplyActionText()
        {
            return Strings.ComboReview_Update_Action;
        }

        public async Task NavigateBackAsync()
        {
            // Only a detected change triggers the confirmation flyout; an unchanged bundle closes
            // straight away.
            var isChanged = IsChanged();
            var confirmed = true;

            if (isChanged)
            {
                // The flyout's answer decides the outcome: true closes the screen as Canceled, and
                // false keeps it open.
                confirmed = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.ComboWizard_LeaveConfirmation_Title,
                    Strings.ComboWizard_LeaveConfirmation_Message,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }

            if (confirmed)
            {
                SetResult(ResultCode.Canceled, new ComboReviewResult());
            }
        }

        private bool IsChanged()
        {
            var isChanged = false;
            // With no order yet there is no basket entry, so nothing counts as changed.
            var bundle = Order?.Products.FirstOrDefault(p => p.CartProductId == CartBundleId);
            // Without a bundle state there is no selection to compare, so the result stays false.
            if (bundle != null && BundleState != null)
            {
                // Children are paired by position with the current selections. Zip stops at the
                // shorter list, so 3 ordered children and 2 current selections compare only 2
                // pairs.
                var orderedItems = bundle.ChildProducts.ToList();
                var currentItems = BundleState.Bundle.Items.Select(i => i.SelectedItem);

                foreach (var item in orderedItems.Zip(currentItems, (orderedProduct, currentProduct) => new { orderedProduct, currentProduct }))
                {
                    // Modifier ids are sorted on both sides so their order does not matter. For
                    // example, ordered [b, a] and current [a, b] both become [a, b] and match.
                    var orderedModifiers = item.orderedProduct.Modifiers.Select(m => m.ModifierId).OrderBy(m => m).ToList();
                    var currentModifiers = item.currentProduct.SelectedModifiers.Select(m => m.Id).OrderBy(m => m).ToList();
                    
                    // Product and size ids are compared ignoring case, so "ABC" and "abc" match. A
                    // missing ordered size gives a null option id, which equals only a null
                    // selected size.
                    isChanged |= !string.Equals(item.currentProduct.Id, item.orderedProduct.ProductId, StringComparison.OrdinalIgnoreCase) ||
                                 !string.Equals(item.currentProduct.SelectedSizeId, item.orderedProduct.Size?.OptionId, StringComparison.OrdinalIgnoreCase) ||
                                 !orderedModifiers.SequenceEqual(currentModifiers);

                    // The first differing pair decides the answer, so the loop stops there.
                    if (isChanged)
                    {
                        break;
                    }
                }
            }

            return isChanged;
        }

        private void SetResult(ResultCode resultCode, ComboReviewResult result)
        {
            // Navigation back happens only while the view model exists and its lifecycle token is
            // still active.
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
