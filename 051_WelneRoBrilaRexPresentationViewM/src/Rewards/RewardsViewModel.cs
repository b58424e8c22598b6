/*
 * Hosts the rewards tab: an order bar, a two-entry tab strip whose selection is mirrored in
 * SelectedItemIndex for the pager, and a guest prompt with create-account and sign-in actions. A
 * tab changes either through the strip's command or through a request raised on the rewards
 * mediator; both go through SelectMode. InitializeAsync initialises the order bar, reads the guest
 * status and, when the parameters name a special offer, looks it up and opens its details.
 * Activation then subscribes the order bar to ordering state changes, and every navigation result
 * is passed on to it.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Rewards tab: two pages, points and special offers, switched by a tab strip; a guest sees the
    /// join-now prompt instead.
    /// </summary>
    public class RewardsViewModel : LifecycleViewModelBase<RewardsParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRewardsMediator _rewardsMediator;
        private readonly IUserService _userService;
        private readonly INavigationService _navigationService;
        private readonly IRewardsNavigationService _rewardCardNavigation;
        private readonly IRewardsService _rewardsService;
        private readonly ILogger _logger;

        private bool _isGuest;
        /// <summary>
        /// Starts at 0, which matches the points tab the constructor marks selected first.
        /// </summary>
        private int _selectedItemIndex;

        public RewardsViewModel(
            IOperationFactory operationFactory,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider,
            IOrderBarInteractor orderBarInteractor,
            IRewardsMediator rewardsMediator,
            IUserService userService,
            INavigationService navigationService,
            ILoggerFactory loggerFactory,
            IRewardsNavigationService rewardCardNavigation,
            IRewardsService rewardsService)
        {
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _rewardsMediator = rewardsMediator;
            _userService = userService;
            _navigationService = navigationService;
            _rewardCardNavigation = rewardCardNavigation;
            _rewardsService = rewardsService;
            _logger = loggerFactory.CreateLogger<RewardsViewModel>();

            OrderBar = new OrderBarViewModel(orderBarInteractor, new OrderBarContext(Strings.Rewards_Title_Text));
            // The operation factory goes only to the order bar interactor; this view model keeps
            // no reference to it.
            orderBarInteractor.SetOperationFactory(operationFactory);

            // The order of these adds sets the page indices: points is 0 and special offers is 1.
            // SelectMode derives the pager index from this order.
            PageGroups.Add(new RewardsModeItemViewModel(RewardsModeItemType.RewardPoints, Strings.Rewards_PointsItem_Text) { IsSelected = true });
            PageGroups.Add(new RewardsModeItemViewModel(RewardsModeItemType.SpecialOffers, Strings.Rewards_SpecialOffersItem_Text));

            GuestStateViewModel = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.GuestState_Title_Text,
                ActionTitle = Strings.GuestState_Rewards_Action_Button_Text,
                AlternativeActionTitle = Strings.GuestState_Alternative_Action_Button_Text,
                AlternativeDescription = Strings.GuestState_Alternative_Description_Text
            };
            // The primary action opens account creation with default parameters, and the
            // alternative action opens sign-in.
            GuestStateViewModel.SetPrimaryAction(() => _navigationService.NavigateToCreateAccount(this, new CreateAccountParameters()));
            GuestStateViewModel.SetAlternativeAction(() => _navigationService.NavigateToSignIn(this));

            // A page (e.g. the points page's "special offers" link) asks for the other tab.
            _rewardsMediator.RequestChangeRewardsModeInteraction.Requested += (sender, args) => SelectMode(args.Request);
        }

        public string Title => Strings.Rewards_Title_Text;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public OrderBarViewModel OrderBar { get; }

        public AlternativeScreenStateComponentViewModel GuestStateViewModel { get; }

        public ObservableCollection<RewardsModeItemViewModel> PageGroups { get; } = new ObservableCollection<RewardsModeItemViewModel>();

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                // The equality guard raises PropertyChanged only when the value really changes;
                // SelectedItemIndex uses the same pattern.
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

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

        /// <summary>
        /// Only the tapped item's ItemType is used, so the strip and mediator requests share the
        /// same selection path.
        /// </summary>
        public Command<RewardsModeItemViewModel> SelectRewardModeCommand => CommandProvider.Get<RewardsModeItemViewModel>(item => SelectMode(item.ItemType));

        public override async Task InitializeAsync(RewardsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // The order bar is initialised here, before OnActivate hands it the ordering-state
            // stream.
            OrderBar.Initialize(this);
            // Read before the offer lookup, because a guest skips the rewards service call
            // entirely and offer stays null.
            IsGuest = await _userService.IsGuestAsync();

            // A special-offer link names the offer by id: its details open over the points page as the member's
            // offers list has them; an id that is no offer opens none.
            var offer = !IsGuest && parameters?.RewardDetailsParameters != null
                ? (await _rewardsService.GetRewardsInfo()).SpecialOffers.FirstOrDefault(o => o.Id == parameters.RewardDetailsParameters.RewardId)
                : null;
            if (offer != null)
            {
                // The details are filled from the fetched offer, because the incoming parameters
                // may carry only the id; the deep-link handler sends null name, description and
                // image.
                _rewardCardNavigation.NavigateToRewardDetails(this, new RewardDetailsParameters(RewardType.SpecialOffer, offer.Id, offer.Name,
                    offer.Description, offer.ImageUrl, rewardExpiresOn: offer.EndDate, displayEndDate: offer.DisplayEndDate));
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // The order bar gets the ordering-state stream subscribed on the task pool and
            // observed on the dispatcher, together with LifecycleDisposable for tracking.
            OrderBar.Activate(_orderingStateService.OrderingStateChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher), LifecycleDisposable);
        }

        /// <summary>
        /// Marks the tab of the given mode selected and moves the pager to it.
        /// </summary>
        private void SelectMode(RewardsModeItemType itemType)
        {
            // Every tab's flag is reassigned, so exactly one tab is selected when the type is in
            // the strip, and none is selected when it is not.
            foreach (var item in PageGroups)
            {
                item.IsSelected = item.ItemType == itemType;
            }

            // The collection is copied to a list for FindIndex. SpecialOffers gives 1. A type that
            // is not in the strip gives -1, and the pager index then stays where it was.
            var index = PageGroups.ToList().FindIndex(item => item.ItemType == itemType);

            if (index >= 0)
            {
                SelectedItemIndex = index;
            }
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Results are forwarded only to the order bar; this view model does nothing else with
            // them.
            OrderBar.HandleResult(resultCode, result);
        }
    }
}
