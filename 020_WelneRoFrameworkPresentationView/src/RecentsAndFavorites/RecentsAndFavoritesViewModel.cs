/*
 * Drives the recents and favorites screen, with two tabs, Favorites and RecentOrders, plus an
 * order bar. Initialization checks whether the user is a guest. Guests get only a guest state
 * panel whose actions lead to sign-up or sign-in. Signed-in users get the two tabs and a
 * subscription to mode-change requests from the shared mediator. SelectMode is the only place that
 * changes the selection: commands, page changes, SetIndex and mediator requests all end there.
 * Navigation is delegated to the interactor, which is given this view model first.
 */
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Application.Analytics;
using System;
using System.Linq;
using System.Reactive.Linq;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public class RecentsAndFavoritesViewModel : LifecycleViewModelBase<RecentsAndFavoritesParameters>, IIndexSelection, ILifecycleViewModelWithResultHandler
    {
        private readonly IRecentsAndFavoritesMediator _recentsAndFavoritesMediator;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IUserService _userService;
        private readonly INavigationService _navigationService;
        private readonly IRecentsAndFavoritesInteractor _recentsAndFavoritesInteractor;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;

        private int _selectedItemIndex;
        private bool _isGuest;
        private AlternativeScreenStateComponentViewModel _guestStateViewModel;

        public RecentsAndFavoritesViewModel(
            IRecentsAndFavoritesMediator recentsAndFavoritesMediator,
            IOrderingNavigationService orderingNavigationService,
            IUserService userService,
            INavigationService navigationService,
            IOrderBarInteractor orderBarInteractor,
            IRecentsAndFavoritesInteractor recentsAndFavoritesInteractor,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider)
        {
            _recentsAndFavoritesMediator = recentsAndFavoritesMediator;
            _orderingNavigationService = orderingNavigationService;
            _userService = userService;
            _navigationService = navigationService;
            _recentsAndFavoritesInteractor = recentsAndFavoritesInteractor;
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;

            // The order bar interactor is used only to build OrderBar and is not kept as a field.
            var context = new OrderBarContext(Strings.RecentsAndFavorites_Title);
            OrderBar = new OrderBarViewModel(orderBarInteractor, context);
        }

        /// <summary>
        /// Index of the selected tab in PageGroups; SelectMode keeps it in step with the IsSelected
        /// flags.
        /// </summary>
        public int SelectedItemIndex
        {
            get => _selectedItemIndex;
            set
            {
                if (_selectedItemIndex == value)
                {
                    return;
                }

                _selectedItemIndex = value;
                RaisePropertyChanged(nameof(SelectedItemIndex));
            }
        }

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        public AlternativeScreenStateComponentViewModel GuestStateViewModel
        {
            get => _guestStateViewModel;
            private set
            {
                if (Equals(_guestStateViewModel, value))
                {
                    return;
                }

                _guestStateViewModel = value;
                RaisePropertyChanged(nameof(GuestStateViewModel));
            }
        }

        public OrderBarViewModel OrderBar { get; }

        public ObservableCollection<RecentsAndFavoritesModeItemViewModel> PageGroups { get; } = new ObservableCollection<RecentsAndFavoritesModeItemViewModel>();

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public Command<RecentsAndFavoritesModeItemViewModel> SelectModeCommand => CommandProvider.Get<RecentsAndFavoritesModeItemViewModel>(SelectMode);

        public Command<int> PageChangeCommand => CommandProvider.Get<int>(PageChanged);

        public override async System.Threading.Tasks.Task InitializeAsync(RecentsAndFavoritesParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            // The interactor gets this view model before anything else, because all its navigation
            // calls pass it as the source.
            _recentsAndFavoritesInteractor.Initialize(this);

            OrderBar.Initialize(this);
            // Guest status is read once here; either GuestStateViewModel or PageGroups is built
            // from it, never both.
            IsGuest = await _userService.IsGuestAsync();

            if (IsGuest)
            {
                GuestStateViewModel = new AlternativeScreenStateComponentViewModel
                {
                    Title = Strings.Recent_Orders_GuestState_Title_Text,
                    Description = string.Format(Strings.GuestState_Description_Text, Strings.BrandName),
                    StateImage = ImageDescriptor.GuestEmptyStateImage,
                    ActionTitle = Strings.GuestState_Action_Button_Text,
                    AlternativeActionTitle = Strings.GuestState_Alternative_Action_Button_Text,
                    AlternativeDescription = Strings.GuestState_Alternative_Description_Text
                };

                // Join now leads to account creation and the alternative action to sign in, both
                // through the interactor.
                GuestStateViewModel.SetPrimaryAction(GuestStateJoinNowAction);
                GuestStateViewModel.SetAlternativeAction(GuestStateSignInAction);
            }
            else
            {
                // Favorites must stay at index 0 and RecentOrders at 1 to match the IsSelected
                // checks and SelectedItemIndex; on a first initialization SelectedItemIndex is 0,
                // so Favorites starts selected.
                PageGroups.Add(RecentsAndFavoritesModeItemViewModel.Create(RecentsAndFavoritesModeItemType.Favorites, Strings.RecentsAndFavorites_Favorites_Title, SelectedItemIndex == 0));
                PageGroups.Add(RecentsAndFavoritesModeItemViewModel.Create(RecentsAndFavoritesModeItemType.RecentOrders, Strings.RecentsAndFavorites_RecentOrders_Title, SelectedItemIndex == 1));

                // Only signed-in users subscribe to mode-change requests from the mediator.
                _recentsAndFavoritesMediator
                    .RequestChangeRecentsAndFavoriteModeInteraction
                    .RequestedWeakSubscribe(RecentsAndFavoritesModeChangeRequested);

                // Example: with ItemType RecentOrders, Favorites is cleared, RecentOrders is
                // selected, SelectedItemIndex becomes 1 and analytics is tracked. With Favorites,
                // the tab is already selected, so SelectMode returns early and nothing is tracked.
                // A type with no matching tab gives null and is ignored.
                SelectMode(PageGroups.FirstOrDefault(x => x.ItemType == parameters.ItemType));
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // For some reason OrderingState order status is updated on TaskPool thread after OrderingState.IsActive becomes false
            // This leads to OrderingState order being marked as IsRevokedOnServer even though it's existing and IsActive
            // So lets work arround this issue by resubscribing to status update on dispatcher thread
            var orderingStateChangedObservable = _orderingStateService.OrderingStateChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);

            // The order bar receives the dispatcher-observed stream, not the raw
            // OrderingStateChanged observable.
            OrderBar.Activate(orderingStateChangedObservable, LifecycleDisposable);
        }

        private void GuestStateJoinNowAction()
        {
            _recentsAndFavoritesInteractor.GuestStateJoinNow();
        }

        private void GuestStateSignInAction()
        {
            _recentsAndFavoritesInteractor.GuestStateSignIn();
        }

        private void NavigateBack()
        {
            _recentsAndFavoritesInteractor.Back();
        }

        private void RecentsAndFavoritesModeChangeRequested(object sender, InteractionRequestedEventArgs<RecentsAndFavoritesModeItemType> e)
        {
            // A request for a type with no tab, or any request while PageGroups is empty, ends
            // with SelectMode returning early.
            var modeItem = PageGroups.FirstOrDefault(p => p.ItemType == e.Request);
            SelectMode(modeItem);
        }

        private void SelectMode(RecentsAndFavoritesModeItemViewModel item)
        {
            // Returns without side effects for null, an empty list, or a tab that is already
            // selected, so reselecting a tab sends no analytics.
            if (item == null || !PageGroups.Any() || item.IsSelected)
            {
                return;
            }

            // Every tab is cleared first so the previous selection does not stay set alongside the
            // new one.
            foreach (var page in PageGroups)
            {
                page.IsSelected = false;
            }

            item.IsSelected = true;
            // IndexOf gives -1 if the item is not one of PageGroups.
            SelectedItemIndex = PageGroups.IndexOf(item);

            // Tracks the tab title, not its type.
            Application.Analytics.Analytics.Current.TrackFavoritesRecentsTopLinks(item.Title);
        }

        public void SetIndex(int index)
        {
            // An out-of-range index gives null from ElementAtOrDefault and is ignored.
            SelectMode(PageGroups.ElementAtOrDefault(index));
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Results go only to the order bar, not to the interactor's HandleResult.
            OrderBar.HandleResult(resultCode, result);
        }

        private void PageChanged(int position)
        {
            // Unlike SetIndex, an out-of-range position throws from ElementAt instead of being
            // ignored; this includes any position while PageGroups is empty for guests.
            var pageGroup = PageGroups.ElementAt(position);
            SelectMode(pageGroup);
        }
    }
}
