/*
 * Backs the rewards history screen. InitializeAsync registers with the interactor and awaits a
 * history load that runs with a loading notification. It then builds the empty-state content,
 * whose primary action asks the interactor to explore the menu. Loaded events are mapped into item
 * view models in a bindable collection, and an emptiness flag is recomputed from that collection
 * once the operation finishes.
 */
namespace WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory
{
    using System.Linq;
    using System.Threading.Tasks;
    using FlexiMvvm.Commands;
    using FlexiMvvm.Operations;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.Rewards.Models;
    using WelneRo.Framework.Core.Services.User;
    using WelneRo.Framework.Operations;
    using WelneRo.Framework.Resources;
    using WelneRo.Framework.Views;
    using FlexiMvvm.Collections;

    /// <exclude/>
    public class RewardsHistoryViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IRewardsHistoryInteractor _rewardsHistoryInteractor;
        private readonly IUserService _userService;

        /// <exclude/>
        public RewardsHistoryViewModel(
            IOperationFactory operationFactory,
            IRewardsHistoryInteractor rewardsHistoryInteractor)
        {
            _operationFactory = operationFactory;
            _rewardsHistoryInteractor = rewardsHistoryInteractor;
        }

        /// <exclude/>
        public ObservableCollection<RewardsHistoryEventItemViewModel>
            RewardEventItems { get; } = new();

        /// <summary>
        /// Derived from RewardEventItems in OnFinish rather than set by callers; the setter skips
        /// the notification when the value is unchanged.
        /// </summary>
        private bool _isRewardEventsItemsEmpty;
        /// <exclude/>
        public bool IsRewardEventsItemsEmpty
        {
            get => _isRewardEventsItemsEmpty;
            private set
            {
                if (_isRewardEventsItemsEmpty == value)
                {
                    return;
                }

                _isRewardEventsItemsEmpty = value;
                RaisePropertyChanged(nameof(IsRewardEventsItemsEmpty));
            }
        }

        private AlternativeScreenStateComponentViewModel? _emptyStateViewModel;
        /// <exclude/>
        public AlternativeScreenStateComponentViewModel? EmptyStateViewModel
        {
            get => _emptyStateViewModel;
            private set
            {
                // The static Equals handles null on either side, so the first assignment from null
                // raises the notification.
                if (Equals(_emptyStateViewModel, value))
                {
                    return;
                }

                _emptyStateViewModel = value;
                RaisePropertyChanged(nameof(EmptyStateViewModel));
            }
        }

        /// <exclude/>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new();

        /// <exclude/>
        public Command BackCommand => CommandProvider.Get(Back);

        /// <exclude/>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            _rewardsHistoryInteractor.Initialize(this);
            // The load is awaited, so the empty-state view model is created only after the history
            // operation has returned.
            await UpdateRewardsHistoryAsync();
            
            EmptyStateViewModel = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.RewardsHistory_GuestState_Title,
                Description = string.Format(Strings.RewardsHistory_GuestState_Description, Strings.BrandName),
                StateImage = ImageDescriptor.EmptyStateImage,
                ActionTitle = Strings.RewardsHistory_GuestState_ActionButton_Text,
            };
            // The explore action is attached after construction and is invoked through the empty
            // state's primary action.
            EmptyStateViewModel.SetPrimaryAction(GuestStateExploreAction);
        }

        private void GuestStateExploreAction()
        {
            _rewardsHistoryInteractor.ExploreMenu();
        }

        private async Task UpdateRewardsHistoryAsync()
        {
            // OnSuccess fills the collection and OnFinish then derives the empty flag from it, so
            // the flag reflects whatever the collection holds when the operation ends.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(
                    cancellationToken => _rewardsHistoryInteractor.GetRewardsHistoryAsync(cancellationToken))
                .OnSuccess(OnSuccess)
                .OnFinish(OnFinish)
                .ExecuteAsync();
        }

        private void OnFinish()
        {
            // Reads the collection itself, so the flag is true whenever no items ended up in it,
            // whatever the reason.
            IsRewardEventsItemsEmpty = !RewardEventItems.Any();
        }

        private void OnSuccess(LoyaltyHistory loyaltyHistory)
        {
            // Cleared first, so a repeated load replaces the list instead of appending to it. A
            // null history, or a null or empty event list, leaves the list empty.
            RewardEventItems.Clear();
            if (loyaltyHistory?.LoyaltyEvents?.Any() == true)
            {
                // Each loyalty event maps to one item, with its title placed in the item's
                // EventType. Select is lazy and runs only when AddRange enumerates it.
                var rewardsEventItems = loyaltyHistory.LoyaltyEvents.Select(
                    e => new RewardsHistoryEventItemViewModel()
                    {
                        Date = e.Date,
                        Description = e.Description,
                        EventType = e.EventTitle
                    });
                RewardEventItems.AddRange(rewardsEventItems);   
            }
        }

        private void Back()
        {
            _rewardsHistoryInteractor.Back();
        }
    }
}
