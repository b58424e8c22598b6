/*
 * Runs the cart line actions of the order products list against the current order. Initialize
 * keeps a weak reference to the view model and the lifecycle token, and every action does nothing
 * once that view model has been collected. Duplicate turns the cart line into a new add-product
 * request and deletion sends a delete request, each through an operation that shows a loading
 * notification and handles expired orders. Editing opens product details or the combo review
 * screen, depending on the item's runtime type. Favorites are published through a stream that
 * starts with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.OrderProducts
{
    /// <summary>
    /// Cart item actions for the order products list: duplicate, edit, delete and the favorites
    /// stream. Initialize must run before any action, because each one dereferences the weak view
    /// model reference it sets.
    /// </summary>
    public class EditProductInteractor : CompositeInteractor, IEditProductInteractor, IInteractor
    {
        private readonly IBrilaRexMenuNavigationService _menuNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IDuplicateProductCommand _duplicateProductCommand;
        private readonly IDeleteProductCommand _deleteProductCommand;
        private readonly IAddFavoriteProductCommand _addFavoriteProductCommand;
        private readonly IRemoveFavoriteProductCommand _removeFavoriteProductCommand;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;

        /// <summary>
        /// A weak reference does not keep the view model alive, so a view model that has been
        /// closed and collected can still be released while this interactor lives on.
        /// </summary>
        private WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;
        /// <summary>
        /// Only read by OnDuplicateProductSuccess, to drop the success message once the lifecycle
        /// has been cancelled.
        /// </summary>
        private CancellationToken _lifecycleCancellationToken;
        /// <summary>
        /// Not readonly: SetOperationFactory can replace it, and each action uses whichever factory
        /// is set at the time of the call.
        /// </summary>
        private IOperationFactory _operationFactory;

        /// <summary>
        /// Seeded with an empty list, so a new subscriber gets an empty collection at once rather
        /// than waiting for a first value.
        /// </summary>
        private readonly BehaviorSubject<IReadOnlyCollection<FavoriteProduct>> _favoriteProductsSubject =
            new BehaviorSubject<IReadOnlyCollection<FavoriteProduct>>(new List<FavoriteProduct>());

        public EditProductInteractor(IBrilaRexMenuNavigationService menuNavigationService,
            IUserInteractionService userInteractionService,
            IOperationFactory operationFactory,
            IDuplicateProductCommand duplicateProductCommand,
            IDeleteProductCommand deleteProductCommand,
            IAddFavoriteProductCommand addFavoriteProductCommand,
            IRemoveFavoriteProductCommand removeFavoriteProductCommand,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor)
        {
            _menuNavigationService = menuNavigationService;
            _userInteractionService = userInteractionService;
            _operationFactory = operationFactory;
            _duplicateProductCommand = duplicateProductCommand;
            _deleteProductCommand = deleteProductCommand;
            _addFavoriteProductCommand = addFavoriteProductCommand;
            _removeFavoriteProductCommand = removeFavoriteProductCommand;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;

            // AsObservable hides the subject, so subscribers can read the stream but cannot push
            // values into it.
            FavoriteProductsChanged = _favoriteProductsSubject.AsObservable();

            // Registers the invalid order time interactor with the composite base class.
            Attach(_invalidOrderTimeInteractor);
        }

        public IObservable<IReadOnlyCollection<FavoriteProduct>> FavoriteProductsChanged { get; }

        protected WeakReference<ILifecycleViewModelWithResultHandler> LifecycleViewModel => _lifecycleViewModel;

        public void Initialize(ILifecycleViewModelWithResultHandler viewModel,
            ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken)
        {
            // The base-class Init runs before the token and weak reference below are stored.
            Init(viewModel);

            _lifecycleCancellationToken = lifecycleCancellationToken;
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(viewModel);
        }

        /// <summary>
        /// Returns without doing anything when the view model is gone, the order or its Id is null,
        /// or no product in the order has the item's cart product id.
        /// </summary>
        public async Task DuplicateItem(IOrderProductItemViewModel orderProductItem, WelneRo.Framework.Core.Services.Order.Models.Order order)
        {
            if (_lifecycleViewModel.TryGetTarget(out var viewModel))
            {
                // Using ?. here covers both a null order and an order whose Id is null.
                if (order?.Id == null)
                {
                    return;
                }

                // Takes the first order product whose CartProductId matches the list item.
                var orderProduct = order?.Products?.FirstOrDefault(p => p.CartProductId == orderProductItem.CartProductId);
                if (orderProduct == null)
                {
                    return;
                }

                var addProductRequest = CreateAddProductRequest(orderProduct, order);

                // Successes show the duplicated message. An OrderNotFoundException goes to
                // OnOrderNotFoundError, and the awaited task ends when the operation finishes.
                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _duplicateProductCommand.InvokeAsync(addProductRequest))
                    .OnSuccess(OnDuplicateProductSuccess)
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// Builds a copy of the cart line as one new line with quantity 1 and empty special
        /// instructions. Each child product becomes its own nested request with quantity 1 and a
        /// null name. For example, a line with quantity 3 and two children becomes a request for 1
        /// item with two child requests.
        /// </summary>
        private AddProductRequest CreateAddProductRequest(OrderProduct orderProduct, WelneRo.Framework.Core.Services.Order.Models.Order order)
        {
            var childProductRequests = new List<AddProductRequest>();

            // ChildProducts is enumerated without a null check, so it must not be null. An empty
            // collection simply gives no child requests.
            foreach (var childProduct in orderProduct.ChildProducts)
            {
                // Each modifier is copied with its id, name, cost and quantity. When Modifiers is
                // null, customizations is null. Select is lazy, so the copies are made only when
                // the request is enumerated.
                var childMessageModifiers = childProduct.Modifiers?.Select(m => new OrderProductModifier(m.ModifierId, m.Name, m.Cost)
                {
                    Quantity = m.Quantity
                });

                // The size id is the option id as a string, or null when the child has no size or
                // option id.
                var childRequest = new AddProductRequest(
                    order?.Id,
                    childProduct.ProductId,
                    quantity: 1,
                    specialInstructions: string.Empty,
                    sizeId: childProduct.Size?.OptionId?.ToString(),
                    name: null,
                    customizations: childMessageModifiers);

                childProductRequests.Add(childRequest);
            }

            var messageModifiers = orderProduct.Modifiers?.Select(m => new OrderProductModifier(m.ModifierId, m.Name, m.Cost)
            {
                Quantity = m.Quantity
            });

            // Unlike the children, the parent carries the product's name and the list of child
            // requests.
            var parentRequest = new AddProductRequest(
                order?.Id,
                orderProduct.ProductId,
                quantity: 1,
                specialInstructions: string.Empty,
                sizeId: orderProduct.Size?.OptionId?.ToString(),
                name: orderProduct.Name,
                customizations: messageModifiers,
                childProducts: childProductRequests);

            return parentRequest;
        }

        /// <summary>
        /// Picks the edit screen from the item's runtime type. The combo case is tested first, so a
        /// type that matched both cases would be edited as a combo. Any other item type is ignored.
        /// </summary>
        public void EditItem(IOrderProductItemViewModel orderProductItem, WelneRo.Framework.Core.Services.Order.Models.Order order)
        {
            if (_lifecycleViewModel.TryGetTarget(out var viewModel))
            {
                switch (orderProductItem)
                {
                    case ComboBundleItemViewModel comboBundleItem:
                        HandleComboBundleEdit(comboBundleItem);
                        break;
                    case ProductItemViewModel productItem:
                        HandleProductEdit(productItem, order);
                        break;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Opens product details in Update mode for the item's Id. It passes the cart product id,
        /// size and modifier ids so the screen can show the current choices.
        /// </summary>
        protected virtual void HandleProductEdit(ProductItemViewModel orderProductItem,
            WelneRo.Framework.Core.Services.Order.Models.Order order)
        {
            if (_lifecycleViewModel.TryGetTarget(out var viewModel))
            {
                // A null order or a cart line that is no longer in the order is ignored.
                var orderProduct = order?.Products?.FirstOrDefault(p => p.CartProductId == orderProductItem.CartProductId);
                if (orderProduct == null)
                {
                    return;
                }

                // Null when the product has no modifiers, otherwise an array of their ids.
                var modifierIds = orderProduct.Modifiers?.Select(m => m.ModifierId).ToArray();

                var parameters = new ProductDetailsParameters(orderProductItem.Id, ProductDetailsMode.Update)
                {
                    Title = orderProduct.Name,
                    ProductName = orderProduct.Name,
                    Cost = orderProduct.TotalCost,
                    ImageUrl = orderProduct.Images?.HeroUrl ?? orderProduct.Image,
                    OrderProductId = orderProductItem.CartProductId,
                    SizeId = orderProduct.Size?.OptionId,
                    Modifiers = modifierIds,
                    IsSuggestedSell = orderProductItem.OrderProduct.IsSuggestedSell()
                };

                _menuNavigationService.NavigateToProductDetails(viewModel, parameters);
            }
        }

        /// <summary>
        /// Virtual like HandleProductEdit. It checks the weak reference again because subclasses or
        /// other callers can reach it without going through EditItem.
        /// </summary>
        protected virtual void HandleComboBundleEdit(ComboBundleItemViewModel comboBundleItemViewModel)
        {
            if (_lifecycleViewModel.TryGetTarget(out var viewModel))
            {
                // The bundle in the cart is updated in place, keyed by its cart product id:
                // choose-two combos (built by the default wizard) as default bundles, every other
                // combo type as an extended bundle.
                var parameters = new ComboReviewParameters(comboBundleItemViewModel.ComboBundleType == ComboBundleType.ChooseTwo ? ComboReviewMode.UpdateDefaultBundle : ComboReviewMode.UpdateExtendedBundle,
                    comboBundleItemViewModel.ComboBundleId, comboBundleItemViewModel.CartProductId, false);

                _menuNavigationService.NavigateToComboReview(viewModel, parameters);
            }
        }

        /// <summary>
        /// Does nothing when the view model is gone or the order or its Id is null.
        /// </summary>
        public async Task DeleteItem(IOrderProductItemViewModel orderProductItem, WelneRo.Framework.Core.Services.Order.Models.Order order)
        {
            if (_lifecycleViewModel.TryGetTarget(out var viewModel))
            {
                // Captured into a local so the lambda below uses the id checked here.
                var orderId = order?.Id;
                if(orderId == null)
                {
                    return;
                }

                await _operationFactory.Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token =>
                    {
                        // The delete request pairs the order id with the item's cart product id
                        // and passes on the token supplied by the operation.
                        return _deleteProductCommand.InvokeAsync(new DeleteProductRequest(orderId, orderProductItem.CartProductId), token);
                    })
                    .OnSuccess(OnDeleteProductSuccess)
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .ExecuteAsync();
            }

        }

        /// <summary>
        /// Unlike the duplicate message, this one is shown without checking the lifecycle token.
        /// </summary>
        private void OnDeleteProductSuccess()
        {
            _userInteractionService.ShowInAppMessageNotification(Strings.Order_Review_Product_Deleted_Notification_Text);
        }

        private void OnDuplicateProductSuccess()
        {
            // Skips the message when the lifecycle has been cancelled, for example after the view
            // has closed while the duplicate was still running.
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                _userInteractionService.ShowInAppMessageNotification(Strings.Order_Review_Product_Duplicated_Notification_Text);
            }
        }

        /// <summary>
        /// Shared by duplicate and delete. Only expired orders are reported here, with an error
        /// notification.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                _userInteractionService.ShowInAppErrorNotification(Strings.Order_ExpiredNotification);
            }
            else
            {
                // Any other order-not-found error is marked unhandled, so the operation does not
                // count it as dealt with here.
                error.Handled = false;
            }
        }

        public Task AddToFavoriteItemAsync(IOrderProductItemViewModel orderProductItem)
        {
            return Task.CompletedTask;
        }

        public Task RemoveFromFavoriteItemAsync(IOrderProductItemViewModel orderProductItem)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Replaces the factory used by later DuplicateItem and DeleteItem calls. Operations that
        /// have already started are not affected.
        /// </summary>
        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _operationFactory = operationFactory;
        }
    }
}
