/*
 * Handles the actions on one cart line: duplicating it into the order, opening it for editing,
 * deleting it after the user confirms, and adding it to or removing it from favourites. Each
 * server-bound action builds an operation through the operation factory against the view model
 * captured in Initialize, with a loading notification, typed error handlers and a success callback
 * that usually shows an in-app message. Favourite results are pushed into a behaviour subject, so
 * FavoriteProductsChanged subscribers get the latest list. An order-invalid error during
 * duplication offers a choice between rebuilding the cart and starting a new order, and an
 * invalid-order-time error during deletion goes to the attached interactor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    /// <summary>
    /// Interactor behind the cart item actions: duplicate, edit, delete after confirmation, and add
    /// or remove a favourite. Initialize must run before any action, because every action reads the
    /// weak view-model reference that it sets.
    /// </summary>
    public class EditProductInteractor : CompositeInteractor, IEditProductInteractor
    {
        /// <summary>
        /// Compared with the value returned by ShowTwoOptionsFlyoutAsync in
        /// OnOrderInvalidErrorAsync: 0 runs the rebuild-cart command and 1 runs the
        /// create-new-order command, while any other value runs neither.
        /// </summary>
        private const int RebuildCartOptionIndex = 0;
        private const int CreateNewCartOptionIndex = 1;

        private readonly IMenuNavigationService _menuNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IDuplicateProductCommand _duplicateProductCommand;
        private readonly IDeleteProductCommand _deleteProductCommand;
        private readonly IAddFavoriteProductCommand _addFavoriteProductCommand;
        private readonly IRemoveFavoriteProductCommand _removeFavoriteProductCommand;
        private readonly ICreateNewOrderCommand _createNewOrderCommand;
        private readonly IRebuildCartCommand _rebuildCartCommand;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;
        /// <summary>
        /// Each action calls TryGetTarget first and returns without effect when the view model has
        /// been collected, so the interactor never keeps it alive.
        /// </summary>
        private WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;
        /// <summary>
        /// Set in Initialize. DeleteItem skips the delete when it is cancelled and passes it to the
        /// operation, and OnDuplicateProductSuccess uses it to suppress its message.
        /// </summary>
        private CancellationToken _lifecycleCancellationToken;
        /// <summary>
        /// Not readonly because SetOperationFactory can swap it, and operations created after the
        /// swap use the new factory.
        /// </summary>
        private IOperationFactory _operationFactory;
        /// <summary>
        /// A BehaviorSubject replays its latest value to each new subscriber, so subscribers get an
        /// empty collection until a favourite add or remove succeeds.
        /// </summary>
        private readonly BehaviorSubject<IReadOnlyCollection<FavoriteProduct>> _favoriteProductsSubject =
            new BehaviorSubject<IReadOnlyCollection<FavoriteProduct>>(new List<FavoriteProduct>());

        /// <summary>
        /// Wrapped with AsObservable in the constructor, so callers can subscribe but cannot push
        /// values into the subject.
        /// </summary>
        public IObservable<IReadOnlyCollection<FavoriteProduct>> FavoriteProductsChanged { get; }

        public EditProductInteractor(
            IMenuNavigationService menuNavigationService,
            IUserInteractionService userInteractionService,
            IOperationFactory operationFactory,
            IDuplicateProductCommand duplicateProductCommand,
            IDeleteProductCommand deleteProductCommand,
            IAddFavoriteProductCommand addFavoriteProductCommand,
            IRemoveFavoriteProductCommand removeFavoriteProductCommand,
            ICreateNewOrderCommand createNewOrderCommand,
            IRebuildCartCommand rebuildCartCommand,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor)
        {
            _menuNavigationService = menuNavigationService;
            _userInteractionService = userInteractionService;
            _operationFactory = operationFactory;
            _duplicateProductCommand = duplicateProductCommand;
            _deleteProductCommand = deleteProductCommand;
            _addFavoriteProductCommand = addFavoriteProductCommand;
            _removeFavoriteProductCommand = removeFavoriteProductCommand;
            _createNewOrderCommand = createNewOrderCommand;
            _rebuildCartCommand = rebuildCartCommand;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;
            FavoriteProductsChanged = _favoriteProductsSubject.AsObservable();

            // Attach _invalidOrderTimeInteractor.
            Attach(_invalidOrderTimeInteractor);
        }

        /// <summary>
        /// Gives subclasses, for example overrides of the two edit handlers, the same weak
        /// reference. It stays null until Initialize runs.
        /// </summary>
        protected WeakReference<ILifecycleViewModelWithResultHandler> LifecycleViewModel => _lifecycleViewModel;

        public void Initialize(ILifecycleViewModelWithResultHandler viewModel, ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken)
        {
            Init(viewModel);
            _lifecycleCancellationToken = lifecycleCancellationToken;
            // Only a weak reference to the view model is stored. The token is kept as a copy for
            // the cancellation checks in delete and the duplicate success callback.
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(viewModel);
        }

        public async Task DuplicateItem(IOrderProductItemViewModel orderProductItem, Order order)
        {
            // When the view model has been collected, nothing is sent and no loading notification
            // appears.
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                // Finds the order line by CartProductId. A null order makes the lookup null
                // through the conditional access, and the guard below then returns.
                var orderProducts = order?.Products.FirstOrDefault(p => p.CartProductId == orderProductItem.CartProductId);

                // Returns quietly when there is no matching line or the order has no id, so an
                // item that is no longer in the order is never duplicated.
                if (orderProducts == null || order?.Id == null)
                {
                    return;
                }

                var addProductRequest = CreateAddProductRequest(orderProducts, order);

                // Runs the duplicate with a loading notification. A not-found order goes to
                // OnOrderNotFoundError and an invalid order to the two-option flyout. No lifecycle
                // token is passed, unlike delete.
                await _operationFactory.Create(lifecycleViewModel)
                                       .WithLoadingNotification()
                                       .WithExpressionAsync(_ => _duplicateProductCommand.InvokeAsync(addProductRequest))
                                       .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                                       .OnErrorAsync<OrderInvalidException>(OnOrderInvalidErrorAsync)
                                       .OnSuccess(OnDuplicateProductSuccess)
                                       .ExecuteAsync();
            }
        }

        /// <summary>
        /// Builds a request that adds one more copy of the line. Parent and children each get
        /// quantity 1, the size option id as a string, their special instructions and copies of
        /// their modifiers with quantities. For a line with two child products, the result is one
        /// parent request holding the name and a list of two unnamed child requests.
        /// </summary>
        private AddProductRequest CreateAddProductRequest(OrderProduct orderProduct, Order order)
        {
            var addProductChildRequests = new List<AddProductRequest>();
            foreach (var child in orderProduct.ChildProducts)
            {
                // The Select is deferred, so modifiers are projected only when the request
                // enumerates them. A child without modifiers passes null.
                var childModifiers = child.Modifiers?.Select(m => new OrderProductModifier(m.ModifierId, m.Name, m.Cost)
                {
                    Quantity = m.Quantity, /* Include quantity */
                });

                // Child requests carry no name (null) and no nested children, so the tree is only
                // one level deep.
                var addProductChildRequest = new AddProductRequest(
                    order?.Id,
                    child.ProductId,
                    1,
                    child.SpecialInstructions,
                    child.Size?.OptionId?.ToString(),
                    null,
                    childModifiers);

                addProductChildRequests.Add(addProductChildRequest);
            }

            var modifiers = orderProduct.Modifiers?.Select(m => new OrderProductModifier(m.ModifierId, m.Name, m.Cost)
            {
                Quantity = m.Quantity, /* Include quantity */
            });

            // A missing modifier list on the parent passes null. The parent is the only request
            // that carries the product name.
            var addProductRequest = new AddProductRequest(
                order?.Id,
                orderProduct.ProductId,
                1,
                orderProduct.SpecialInstructions,
                orderProduct.Size?.OptionId?.ToString(),
                orderProduct.Name,
                modifiers,
                addProductChildRequests);

            return addProductRequest;
        }

        /// <summary>
        /// Dispatches on the runtime type of the item. Combo bundles are matched first, and any
        /// other item type opens nothing.
        /// </summary>
        public void EditItem(IOrderProductItemViewModel orderProductItem, Order order)
        {
            if (_lifecycleViewModel.TryGetTarget(out _))
            {
                switch (orderProductItem)
                {
                    case ComboBundleItemViewModel comboBundleItem:
                        HandleComboBundleEdit(comboBundleItem);
                        break;
                    case ProductItemViewModel productItem:
                        HandleProductEdit(productItem, order);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns quietly when no product matches CartProductId. A line without modifiers opens
        /// with none.
        /// </summary>
        protected virtual void HandleProductEdit(ProductItemViewModel orderProductItem, Order order)
        {
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                // Nothing opens when no product matches CartProductId.
                var orderProducts = order.Products.FirstOrDefault(p => p.CartProductId == orderProductItem.CartProductId);

                if (orderProducts == null)
                {
                    return;
                }

                // Only modifier ids go to the details screen. Their quantities and costs are not
                // passed.
                var modifiers = orderProducts.Modifiers?.Select(m => m.ModifierId).ToArray();

                // Opens details in Update mode for the catalogue Id, with CartProductId as
                // OrderProductId. The image prefers Images.HeroUrl and falls back to Image when
                // that is null.
                var productDetailsParameters = new ProductDetailsParameters(
                    orderProductItem.Id,
                    ProductDetailsMode.Update)
                {
                    Title = orderProducts.Name,
                    ProductName = orderProducts.Name,
                    Cost = orderProducts.TotalCost,
                    ImageUrl = orderProducts.Images?.HeroUrl ?? orderProducts.Image,
                    OrderProductId = orderProductItem.CartProductId,
                    SizeId = orderProducts.Size?.OptionId,
                    Modifiers = modifiers,
                    SpecialInstructions = orderProducts.SpecialInstructions,
                    IsSuggestedSell = orderProductItem.OrderProduct.IsSuggestedSell(),
                };

                // Navigation uses the same view model that TryGetTarget returned, so the call
                // never reaches a collected target.
                _menuNavigationService.NavigateToProductDetails(lifecycleViewModel, productDetailsParameters);
            }
        }

        /// <summary>
        /// Combo bundles pass only the bundle id, cart product id, name and special instructions.
        /// Size, modifiers, cost and image are left unset for the details screen.
        /// </summary>
        protected virtual void HandleComboBundleEdit(ComboBundleItemViewModel comboBundleItemViewModel)
        {
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                var productDetailsParameters = new ProductDetailsParameters(comboBundleItemViewModel.ComboBundleId, comboBundleItemViewModel.CartProductId, ProductDetailsMode.Update)
                {
                    ProductName = comboBundleItemViewModel.Name,
                    SpecialInstructions = comboBundleItemViewModel.OrderProduct.SpecialInstructions
                };

                _menuNavigationService.NavigateToProductDetails(lifecycleViewModel, productDetailsParameters);
            }
        }

        /// <summary>
        /// The confirmation flyout appears before any check of the order or view model. A confirmed
        /// removal is tracked and then deleted, while a declined one records a separate analytics
        /// event and sends nothing.
        /// </summary>
        public async Task DeleteItem(IOrderProductItemViewModel orderProductItem, Order order)
        {
            var result = false;
            result = await _userInteractionService.ShowConfirmationFlyoutAsync(
                Strings.Order_Review_Delete_Confirmation_Header_Text,
                Strings.Order_Review_Delete_Confirmation_Message_Text,
                Strings.Order_Review_Delete_Confirmation_Remove_Button_Text,
                Strings.Order_Review_Delete_Confirmation_Cancel_Button_Text);

            if (result)
            {
                // Price goes to analytics as a string, with the current local time as a string
                // timestamp. Tracking happens before the guards below, so a confirmed removal is
                // tracked even if no delete request follows.
                Application.Analytics.Analytics.Current.TrackRemoveFromCart(
                                                orderProductItem.Name,
                                                Strings.Order_Review_Delete_Confirmation_Header_Text, // Category
                                                null, // Brand, Not in use for now
                                                null, // Variant, Not in use for now
                                                orderProductItem.Id,
                                                orderProductItem.Price.ToString(),
                                                DateTime.Now.ToString());

                // A missing order id stops the delete after analytics has been recorded, and no
                // request is sent.
                if (order?.Id is null || orderProductItem?.CartProductId.ToString() is null)
                {
                    return;
                }

                // Copies the id into a local, so the command lambda captures a non-null string
                // instead of the order.
                string orderId = order.Id;
                // Skips the request when the view model is gone or the lifecycle has ended, for
                // example when the screen closes while the flyout is open.
                if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel) && !_lifecycleCancellationToken.IsCancellationRequested)
                {
                    // The lifecycle token goes both to ExecuteAsync and through the expression to
                    // the command. Invalid-order-time errors are passed to the interactor attached
                    // in the constructor.
                    await _operationFactory.Create(lifecycleViewModel)
                                       .WithLoadingNotification()
                                       .WithExpressionAsync(token => _deleteProductCommand.InvokeAsync(new DeleteProductRequest(orderId, orderProductItem.CartProductId), token))
                                       .OnSuccess(OnDeleteProductSuccess)
                                       .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                                       .OnErrorAsync<InvalidOrderTimeException>(_invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync)
                                       .ExecuteAsync(_lifecycleCancellationToken);
                }
            }
            else
            {
                Application.Analytics.Analytics.Current.TrackRemoveItemMessage(orderProductItem.Name, Strings.Order_Review_Delete_Confirmation_Header_Text);
            }
        }

        /// <summary>
        /// Confirms a successful delete with the same show and animation durations used by every
        /// notification here.
        /// </summary>
        private void OnDeleteProductSuccess()
        {
            _userInteractionService.ShowInAppMessageNotification(
                Strings.Order_Review_Product_Deleted_Notification_Text,
                showDuration: 5000,
                animationDuration: 200);
        }

        /// <summary>
        /// The duplicate operation gets no cancellation token, so this check is the only thing that
        /// stops the message after the lifecycle ends.
        /// </summary>
        private void OnDuplicateProductSuccess()
        {
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                _userInteractionService.ShowInAppMessageNotification(
                    Strings.Order_Review_Product_Duplicated_Notification_Text,
                    showDuration: 5000,
                    animationDuration: 200);
            }
        }

        /// <summary>
        /// An expired order shows the expired error notification. Any other not-found case sets
        /// Handled to false, so this handler does not claim it.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                _userInteractionService.ShowInAppErrorNotification(
                   Strings.Order_ExpiredNotification,
                   showDuration: 5000,
                   animationDuration: 200);
            }
            else
            {
                error.Handled = false;
            }
        }

        /// <summary>
        /// Shows the exception message in a two-option flyout and runs the chosen recovery command
        /// as a new operation. Any other returned value does nothing.
        /// </summary>
        private async Task OnOrderInvalidErrorAsync(
            OperationError<OrderInvalidException> error,
            CancellationToken cancellationToken)
        {
            int result = await _userInteractionService.ShowTwoOptionsFlyoutAsync(
                Strings.BasketValidationError_Title,
                error.Exception.Message,
                Strings.BasketValidationError_UpdateOrder,
                Strings.BasketValidationError_ResetOrder,
                Strings.BasketValidationError_Warning);

            if (result == RebuildCartOptionIndex)
            {
                // Recovery operations are created against this interactor rather than the view
                // model. They receive the token the failed operation passed to this handler.
                await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancelToken => _rebuildCartCommand.InvokeAsync(cancelToken))
                .ExecuteAsync(cancellationToken);
            }
            else if (result == CreateNewCartOptionIndex)
            {
                await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancelToken => _createNewOrderCommand.InvokeAsync(cancelToken))
                .ExecuteAsync(cancellationToken);
            }
        }

        /// <summary>
        /// OrderProductMapper turns the line's order product into the add request. On success, the
        /// returned favourites list is published and a message is shown.
        /// </summary>
        public async Task AddToFavoriteItemAsync(IOrderProductItemViewModel orderProductItem)
        {
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                var request = OrderProductMapper.ToAddFavoriteRequest(orderProductItem.OrderProduct);

                await _operationFactory
                    .Create(lifecycleViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _addFavoriteProductCommand.InvokeAsync(request))
                    .OnSuccess(OnAddToFavoriteSuccess)
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// ToList materialises the returned sequence once, so every subscriber gets the same
        /// collection and the command's enumerable is not enumerated again.
        /// </summary>
        private void OnAddToFavoriteSuccess(IEnumerable<FavoriteProduct> favoriteProducts)
        {
            _favoriteProductsSubject.OnNext(favoriteProducts.ToList());
            _userInteractionService.ShowInAppMessageNotification(
                Strings.OrderReview_AddProductToFavorites_Notification,
                showDuration: 5000,
                animationDuration: 200);
        }

        /// <summary>
        /// Mirrors AddToFavoriteItemAsync with the remove mapper and command. Only the success
        /// callback differs.
        /// </summary>
        public async Task RemoveFromFavoriteItemAsync(IOrderProductItemViewModel orderProductItem)
        {
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                var request = OrderProductMapper.ToRemoveFavoriteRequest(orderProductItem.OrderProduct);

                await _operationFactory
                    .Create(lifecycleViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _removeFavoriteProductCommand.InvokeAsync(request))
                    .OnSuccess(OnRemoveFromFavoriteSuccess)
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// Publishes the updated favourites without showing a notification, unlike the add path.
        /// </summary>
        private void OnRemoveFromFavoriteSuccess(IEnumerable<FavoriteProduct> favoriteProducts)
        {
            _favoriteProductsSubject.OnNext(favoriteProducts.ToList());
        }

        /// <summary>
        /// Replaces the factory for operations created afterwards. Operations already built keep
        /// the factory that created them.
        /// </summary>
        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _operationFactory = operationFactory;
        }
    }
}
