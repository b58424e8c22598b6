/*
 * Drives a favorite products screen: it shows a guest panel or an empty panel, or a list that
 * groups favorites by availability, and it lets the user add a favorite to the order or remove it.
 * InitializeAsync sets the guest flag, builds the panels and fetches favorites for signed-in
 * users. OnActivate subscribes to a favorites observable, which is the only path that rebuilds the
 * list. It also subscribes to ordering-state changes, which trigger a fresh fetch. Fetch, add and
 * remove each run as an operation owned by ExternalOperationOwner, or by this view model when that
 * is null, with a loading notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts
{
    /// <summary>
    /// Result handling is not done here: HandleResult passes every result code and payload straight
    /// to the recents-and-favorites interactor.
    /// </summary>
    public class FavoriteProductsViewModel : LifecycleViewModelBase, ILifecycleViewModelWithResultHandler, IFavoriteProductsViewModel
    {
        private readonly IGetFavoriteProductsCommand _getFavoriteProductsCommand;
        private readonly IGetFavoriteProductsObservableCommand _getFavoriteProductObservableCommand;
        private readonly IRemoveFavoriteProductCommand _removeFavoriteProductCommand;
        private readonly IAddProductCommand _addProductCommand;
        private readonly IOrderingStateService _orderingStateService;
        private readonly IUserService _userService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRecentsAndFavoritesInteractor _recentsAndFavoritesInteractor;
        private readonly IOperationFactory _operationFactory;

        /// <summary>
        /// Holds at most two groups, available before unavailable, and is rebuilt as a whole by
        /// UpdateFavoriteProducts on each emission of the favorites observable.
        /// </summary>
        public ObservableCollection<GroupingObservableCollection> FavoriteProducts { get; } =
            new ObservableCollection<GroupingObservableCollection>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        
        public FavoriteProductsViewModel(IGetFavoriteProductsCommand getFavoriteProductsCommand,
            IGetFavoriteProductsObservableCommand getFavoriteProductObservableCommand,
            IRemoveFavoriteProductCommand removeFavoriteProductCommand,
            IAddProductCommand addProductCommand,
            IOrderingStateService orderingStateService,
            IUserService userService,
            IUserInteractionService userInteractionService,
            ISchedulerProvider schedulerProvider,
            IRecentsAndFavoritesInteractor recentsAndFavoritesInteractor,
            IOperationFactory operationFactory)
        {
            _getFavoriteProductsCommand = getFavoriteProductsCommand;
            _getFavoriteProductObservableCommand = getFavoriteProductObservableCommand;
            _removeFavoriteProductCommand = removeFavoriteProductCommand;
            _addProductCommand = addProductCommand;
            _orderingStateService = orderingStateService;
            _userService = userService;
            _userInteractionService = userInteractionService;
            _schedulerProvider = schedulerProvider;
            _recentsAndFavoritesInteractor = recentsAndFavoritesInteractor;
            _operationFactory = operationFactory;
        }

        /// <summary>
        /// Stays false until the favorites observable first emits; after that it is true exactly
        /// when the last emission was empty.
        /// </summary>
        public bool IsFavoriteEmpty
        {
            get => _isFavoriteEmpty;
            private set
            {
                if (_isFavoriteEmpty == value) return;

                _isFavoriteEmpty = value;
                RaisePropertyChanged(nameof(IsFavoriteEmpty));
            }
        }
        private bool _isFavoriteEmpty;


        /// <summary>
        /// Set once in InitializeAsync and used there to choose between building the guest panel
        /// and fetching favorites.
        /// </summary>
        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value) return;

                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
            }
        }
        private bool _isGuest;

        /// <summary>
        /// Left null for signed-in users, because it is assigned only inside the guest branch of
        /// InitializeAsync.
        /// </summary>
        public AlternativeScreenStateComponentViewModel GuestStateViewModel
        {
            get => _guestStateViewModel;
            private set
            {
                if (Equals(_guestStateViewModel, value)) return;

                _guestStateViewModel = value;
                RaisePropertyChanged(nameof(GuestStateViewModel));
            }
        }
        private AlternativeScreenStateComponentViewModel _guestStateViewModel;

        public AlternativeScreenStateComponentViewModel EmptyState
        {
            get => _emptyState;
            private set
            {
                if (Equals(_emptyState, value)) return;

                _emptyState = value;
                RaisePropertyChanged(nameof(EmptyState));
            }
        }
        private AlternativeScreenStateComponentViewModel _emptyState;

        /// <summary>
        /// When set, becomes the owner of every fetch, add and remove operation created here; when
        /// null, the view model owns them itself.
        /// </summary>
        public object ExternalOperationOwner
        {
            get => _externalOperationOwner;
            set
            {
                if (Equals(_externalOperationOwner, value)) return;

                _externalOperationOwner = value;
                RaisePropertyChanged(nameof(ExternalOperationOwner));
            }
        }
        private object _externalOperationOwner;

        /// <summary>
        /// Wraps RemoveFavoriteAsync, which asks for confirmation before removing; a null item or
        /// an item without a FavoriteProduct does nothing.
        /// </summary>
        public Command<IFavoriteProductItemViewModel> RemoveFavoriteProductCommand => CommandProvider.GetForAsync<IFavoriteProductItemViewModel>(RemoveFavoriteAsync);


        /// <summary>
        /// Wraps AddProductToOrderAsync, which rebuilds an add request from the item's stored
        /// favorite and its child products.
        /// </summary>
        public Command<IFavoriteProductItemViewModel> AddToBasketCommand => CommandProvider.GetForAsync<IFavoriteProductItemViewModel>(AddProductToOrderAsync);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // The interactor is handed this view model before any panel action or result can reach
            // it, because the guest, empty-state and HandleResult handlers all forward to it.
            _recentsAndFavoritesInteractor.Initialize(this);

            // Awaited before the panels are built, since both the guest panel and the initial
            // fetch depend on it.
            IsGuest = await _userService.IsGuestAsync();

            EmptyState = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.FavoriteProducts_EmptyState_Title_Text,
                Description = Strings.FavoriteProducts_EmptyState_Description_Text,
                StateImage = ImageDescriptor.EmptyStateImage,
                ActionTitle = Strings.FavoriteProducts_EmptyState_Action_Text
            };
            // The empty panel is built for guests and signed-in users alike; only its visibility,
            // driven by IsFavoriteEmpty, decides whether it shows.
            EmptyState.SetPrimaryAction(EmptyStateExploreAction);

            if (IsGuest)
            {
                GuestStateViewModel = new AlternativeScreenStateComponentViewModel
                {
                    Title = Strings.Recent_Orders_GuestState_Title_Text,
                    Description = string.Format(Strings.GuestState_Description_Text, Strings.BrandName),
                    StateImage = ImageDescriptor.BagImage,
                    ActionTitle = Strings.GuestState_Action_Button_Text,
                    AlternativeActionTitle = Strings.GuestState_Alternative_Action_Button_Text,
                    AlternativeDescription = Strings.GuestState_Alternative_Description_Text
                };
                GuestStateViewModel.SetPrimaryAction(GuestStateJoinNowAction);
                GuestStateViewModel.SetAlternativeAction(GuestStateSignInAction);
            }

            // Guests skip the initial fetch, so their list stays empty unless the observable or a
            // location change later supplies data.
            if (!IsGuest)
            {
                await FetchFavoriteProductsAsync();
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Work is subscribed on the task pool and observed on the dispatcher, so
            // FavoriteProducts and IsFavoriteEmpty change on the dispatcher thread. TrackBy ties
            // the subscription to LifecycleDisposable.
            _getFavoriteProductObservableCommand.Invoke()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(collection =>
                {
                    FavoriteProducts_Changed(collection);
                })
                .TrackBy(LifecycleDisposable);

            // Skip(1) drops the first emission. The rest are reduced to location ids and
            // deduplicated, so a fetch runs only when the location changes. Example: states at
            // locations 3, 3, 3, 8 give no fetch for the first 3, one fetch for the second, none
            // for the third and one for 8. A null state maps to a null id, which counts as its own
            // value.
            _orderingStateService.OrderingStateChanged
                .Skip(1)
                .Select(x => x?.LocationId)
                .DistinctUntilChanged()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OrderingState_Changed)
                .TrackBy(LifecycleDisposable);
        }

        private void OrderingState_Changed(long? locationId)
        {
            // The handler is synchronous, so the fetch is started without being awaited.
            FetchFavoriteProductsAsync().FireAndForget();
        }

        private void FavoriteProducts_Changed(IReadOnlyCollection<FavoriteProduct> favorites)
        {
            UpdateFavoriteProducts(favorites);
        }

        /// <summary>
        /// The result of the get command is not used here; the list is updated only when the
        /// favorites observable emits.
        /// </summary>
        private async Task FetchFavoriteProductsAsync()
        {
            await _operationFactory.Create(ExternalOperationOwner ?? this) // Assign ExternalOperationOwner ?? this to enable the ViewModel to act as the owner of operations.
                .WithLoadingNotification()// Adding loading animation. 
                .WithExpressionAsync(async _ => await _getFavoriteProductsCommand.InvokeAsync())
                .ExecuteAsync();
        }

        private async Task RemoveFavoriteProductAsync(RemoveFavoriteProductRequest request, string productName)
        {
            await _operationFactory.Create(ExternalOperationOwner ?? this) // Assign ExternalOperationOwner ?? this to enable the ViewModel to act as the owner of operations.
                .WithLoadingNotification()// Adding loading animation. 
                .WithExpressionAsync(async _ => await _removeFavoriteProductCommand.InvokeAsync(request))
                .OnSuccess(() => OnSuccessRemoveProduct(productName))
                .ExecuteAsync();
        }

        /// <summary>
        /// favoriteProducts must not be null. An empty collection clears the list and marks it
        /// empty before any grouping. Example: five favorites with three available give an
        /// "available" group of three followed by an "unavailable" group of two; if all five are
        /// unavailable, only the unavailable group is built.
        /// </summary>
        private void UpdateFavoriteProducts(IReadOnlyCollection<FavoriteProduct> favoriteProducts)
        {
            if (!favoriteProducts.Any())
            {
                IsFavoriteEmpty = true;
                FavoriteProducts.Clear();
                return;
            }
            IsFavoriteEmpty = false;

            var available = favoriteProducts
                .Where(x => x.Availability.IsAvailable)
                .ToList();

            var unavailable = favoriteProducts
                .Where(x => !x.Availability.IsAvailable)
                .ToList();

            var groups = new List<GroupingObservableCollection>();

            if (available.Any())
                groups.Add(CreateFavoriteProductGroup(Strings.FavoriteProducts_Available_Text, available));

            if (unavailable.Any())
                groups.Add(CreateFavoriteProductGroup(Strings.FavoriteProducts_Unavailable_Text, unavailable));

            FavoriteProducts.ReplaceWith(groups);
        }

        /// <summary>
        /// Each group pairs a header view model with one item view model per favorite, keeping the
        /// order of the input list.
        /// </summary>
        private GroupingObservableCollection CreateFavoriteProductGroup(string headerText,
            IList<FavoriteProduct> favorites)
        {
            var header = FavoriteProductHeaderViewModel.Create(headerText);
            var favoriteProducts = new List<IViewModel>();
            favoriteProducts.AddRange(favorites.Select(favorite => CreateFavoriteItem(favorite)));
            return new GroupingObservableCollection(header, favoriteProducts);
        }

        /// <summary>
        /// A favorite that has child products becomes a combo bundle item, and any other favorite
        /// becomes a plain product item; both are built from the same FavoriteProduct.
        /// </summary>
        private IViewModel CreateFavoriteItem(FavoriteProduct favoriteProduct)
        {
            if (favoriteProduct.ChildProducts.Any())
                return FavoriteComboBundleItemViewModel.Create(favoriteProduct);

            return FavoriteProductItemViewModel.Create(favoriteProduct);
        }


        /// <summary>
        /// The parent and each child get quantity 1, empty strings in the first and fourth
        /// positions, the size id if a size exists, and modifiers copied with their quantities and
        /// 0 as the third constructor value. Children carry null for their own secondary list,
        /// while the parent always gets a list, which is empty when there are no children. Null
        /// modifiers stay null.
        /// </summary>
        private AddProductRequest CreateAddProductRequest(IFavoriteProductItemViewModel model)
        {
            var secondaryProducts = new List<AddProductRequest>();
            foreach (var childProduct in model.FavoriteProduct.ChildProducts)
            {
                // The Select is deferred, so the modifier objects are created only when the
                // request's consumer enumerates them.
                var childmodifiers = childProduct.Modifiers?.Select(m => new OrderProductModifier(m.ModifierId, m.Name,
                    0)
                {
                    Quantity = m.Quantity
                });
                
                var childProductRequest = new AddProductRequest(
                   string.Empty,
                   childProduct.ProductId,
                   1,
                   string.Empty,
                   childProduct.Size?.Id,
                   childProduct.Name,
                   childmodifiers,
                   null
                );
                secondaryProducts.Add(childProductRequest);
            }
            
            var modifiers = model.FavoriteProduct.Modifiers?.Select(m => new OrderProductModifier(m.ModifierId, m.Name, 0)
            {
                Quantity = m.Quantity
            });

            // The parent uses the item view model's Name, while each child uses the name of its
            // ChildProduct.
            return new AddProductRequest(
                string.Empty,
                model.FavoriteProduct.ProductId,
                1,
                string.Empty,
                model.FavoriteProduct.Size?.Id,
                model.Name,
                modifiers,
                secondaryProducts
            );
        }

        /// <summary>
        /// The analytics event is recorded after ExecuteAsync returns and outside OnSuccess, so the
        /// success callback does not gate it.
        /// </summary>
        private async Task AddProductToOrderAsync(IFavoriteProductItemViewModel model)
        {
            var request = CreateAddProductRequest(model);

            // Unlike fetch and remove, this operation passes its cancellation token through to the
            // add command.
            await _operationFactory.Create(ExternalOperationOwner ?? this) // Assign ExternalOperationOwner ?? this to enable the ViewModel to act as the owner of operations.
                .WithLoadingNotification()// Adding loading animation. 
                .WithExpressionAsync(cancellationToken => _addProductCommand.InvokeAsync(request, cancellationToken))
                .OnSuccess(() => OnSuccessAddProductToOrder(model.Name))
                .ExecuteAsync();

            WelneRo.Framework.Application.Analytics.Analytics.Current.TrackAddFavoriteToCart(model.Name);
        }

        /// <summary>
        /// The message shows the product name captured when the operation was created, not the
        /// current name on the item.
        /// </summary>
        private void OnSuccessAddProductToOrder(string productName)
        {
            _userInteractionService.ShowInAppMessageNotification(
                string.Format(Strings.FavoriteProducts_AddToOrder_NotificationMessage_Format, productName), 5000, 200);
        }

        private void OnSuccessRemoveProduct(string productName)
        {
            _userInteractionService.ShowInAppMessageNotification(
                string.Format(Strings.FavoriteProducts_RemoveFavorite_NotificationMessage_Format, productName), 5000,
                200);
        }

        /// <summary>
        /// The null checks must come first, because both the confirmation text and the mapper
        /// dereference the item.
        /// </summary>
        private async Task RemoveFavoriteAsync(IFavoriteProductItemViewModel model)
        {
            if (model == null || model.FavoriteProduct == null) return;

            var isRemoveConfirmed = await _userInteractionService
                .ShowConfirmationFlyoutAsync(Strings.FavoriteProducts_RemovingConfirmation_Title,
                    string.Format(Strings.FavoriteProducts_RemovingConfirmation_Message_Format, model.Name),
                    Strings.FavoriteProducts_RemovingConfirmation_Confirm,
                    Strings.FavoriteProducts_RemovingConfirmation_Cancel);

            // If the user cancels, nothing is sent and no notification is shown.
            if (isRemoveConfirmed)
            {
                var request = FavoriteProductMapper.ToRemoveFavoriteRequest(model.FavoriteProduct);
                // The name is captured here so that the success notification in
                // RemoveFavoriteProductAsync can show it after the request completes.
                var productName = model.Name;
                await RemoveFavoriteProductAsync(request, productName);
            }
        }


        /// <summary>
        /// The guest panel's primary button calls this and its alternative button calls
        /// GuestStateSignInAction; both defer to the interactor.
        /// </summary>
        private void GuestStateJoinNowAction()
        {
            _recentsAndFavoritesInteractor.GuestStateJoinNow();
        }

        private void GuestStateSignInAction()
        {
            _recentsAndFavoritesInteractor.GuestStateSignIn();
        }

        /// <summary>
        /// Bound as the empty panel's primary action in InitializeAsync.
        /// </summary>
        private void EmptyStateExploreAction()
        {
            _recentsAndFavoritesInteractor.EmptyStateExploreMenu();
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            _recentsAndFavoritesInteractor.HandleResult(resultCode, result);
        }
    }
}
