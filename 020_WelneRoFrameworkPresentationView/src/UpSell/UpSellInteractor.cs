using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderUpSell;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.UpSell
{
    /// <summary>
    /// Interface for interacting with <see cref="UpSellViewModel"/>.
    /// </summary>
    public interface IUpSellInteractor
    {
        /// <summary>
        /// Initializes interactor.
        /// </summary>
        void Initialize(UpSellViewModel viewModel);

        /// <summary>
        /// Activates interactor.
        /// </summary>
        void Activate(
            IObservable<Order> orderChangedObservable,
            ICollection<IDisposable> lifecycleDisposable);

        /// <summary>
        /// Adds product to order and navigates back.
        /// </summary>
        /// <param name="upSellProduct">Product name and value to add to order.</param>
        /// <param name="cancellationToken">Operation cancellation token.</param>
        Task AddUpSellProductToOrder(
            ProductUpSellItemViewModel upSellProduct,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Cancels the Upsell menu view.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Closes the Upsell menu view.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// Implements <see cref="IUpSellInteractor"/>.
    /// </summary>
    public class UpSellInteractor : IUpSellInteractor
    {
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IAddUpSellsCommand _addUpSellCommand;

        /// <summary>
        /// Latest order pushed by the observable passed to Activate; stays null until the first
        /// value arrives, so adding a product before then fails on the order id.
        /// </summary>
        private Order _order;

        /// <inheritdoc />
        public UpSellInteractor(
            IAddUpSellsCommand addUpSellCommand,
            IOrderingNavigationService orderingNavigationService,
            IOperationFactory operationFactory,
            IUserInteractionService userInteractionService)
        {
            _addUpSellCommand = addUpSellCommand;
            _orderingNavigationService = orderingNavigationService;
            _operationFactory = operationFactory;
            _userInteractionService = userInteractionService;
        }

        /// <summary>
        /// View model.
        /// </summary>
        protected UpSellViewModel ViewModel { get; private set; }

        /// <inheritdoc />
        public virtual void Initialize(UpSellViewModel viewModel)
        {
            ViewModel = viewModel;
        }
        
        /// <inheritdoc />
        public virtual void Activate(
            IObservable<Order> orderChangedObservable,
            ICollection<IDisposable> lifecycleDisposable)
        {
            orderChangedObservable.Subscribe(Order_Changed).TrackBy(lifecycleDisposable);
        }

        private void Order_Changed(Order order)
        {
            _order = order;
        }
        
        /// <inheritdoc />
        public virtual async Task AddUpSellProductToOrder(
            ProductUpSellItemViewModel upSellItem,
            CancellationToken cancellationToken = default)
        {
            // Each tap adds exactly one unit of the tapped product to the current order; the
            // request is built before the operation starts, so it uses the order id seen at tap
            // time.
            var request = new AddUpSellRequest(OrderId: _order.Id, Items: new List<AddUpSellItem>
            {
                new(ProductId: upSellItem.Id, Quantity: 1)
            });

            // The loading notification is bound to the view model, which must implement loading
            // status for the indicator to show while the command runs.
            await _operationFactory
                .Create(ViewModel)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _addUpSellCommand.InvokeAsync(request, token))
                .OnSuccess(() =>
                {
                    // The token is checked again here because the command can finish after the
                    // caller has cancelled; tracking, the message and navigation then all stay
                    // skipped.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Analytics is recorded only after the order accepted the item, so failed
                        // adds never count as add-to-cart events.
                        TrackAddToCart(upSellItem);
                        // The confirmation stays on screen for five seconds, with a 200
                        // millisecond animation in and out.
                        _userInteractionService.ShowInAppMessageNotification(
                            Strings.UpSell_UserNotification_ProductAddedToBasket,
                            overlayDurationInMilliseconds: 5000,
                            animationDurationInMilliseconds: 200);

                        // Navigation comes last so the message is raised while this screen is
                        // still the active one.
                        NavigateBack();
                    }
                })
                .ExecuteAsync(cancellationToken);
        }
        
        private void TrackAddToCart(ProductUpSellItemViewModel upSellProduct)
        {
            // The event model is built lazily through a factory, so the timestamp reflects when
            // the analytics layer evaluates it.
            Application.Analytics.Analytics.Current.TrackAddToCart(() => new AddToCartEventModel
            {
                ItemName = upSellProduct.Title,
                ItemId = upSellProduct.Id,
                Price = upSellProduct.Cost,
                Quantity = 1.ToString(),
                StartDate = DateTime.UtcNow.ToString(),
                IsUpSell = true
            });
        }

        /// <inheritdoc />
        public virtual void Cancel()
        {
            // Cancel and Close record different events before leaving: Cancel logs a cross-sell
            // action from the basket review point, Close logs a modal close.
            Application.Analytics.Analytics.Current.TrackCrossSell(
                eventPoint: "basket_review", 
                title: Strings.UpSell_Title_Text,
                type: Strings.UpSell_Cancel_Button);
            NavigateBack();
        }

        /// <inheritdoc />
        public virtual void Close()
        {
            Application.Analytics.Analytics.Current.TrackCloseModal(Strings.UpSell_Title_Text);
            NavigateBack();
        }

        /// <summary>
        /// Every exit path from this screen goes through here so navigation always targets this
        /// view model.
        /// </summary>
        private void NavigateBack()
        {
            _orderingNavigationService.NavigateBack(ViewModel);
        }
    }
}
