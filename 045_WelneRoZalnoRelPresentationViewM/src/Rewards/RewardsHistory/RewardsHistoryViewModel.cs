/*
 * Loads the user's loyalty history when initialized and exposes it as a list of row view models,
 * plus an IsEmpty flag for the empty state. InitializeAsync runs the base initialization, then an
 * operation that shows loading progress while it fetches the history. On success,
 * SetupLoyaltyHistory maps each event through RewardsHistoryItemViewModel.Create. The empty
 * state's command records an analytics event and asks the main mediator to switch to the menu.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsHistory
{
    public class RewardsHistoryViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private readonly ILoyaltyService _loyaltyService;
        private readonly IOperationFactory _operationFactory;
        private readonly IMainMediator _mainMediator;

#pragma warning disable 618
        public RewardsHistoryViewModel(
            ILoyaltyService loyaltyService,
            IOperationFactory operationFactory,
            IMainMediator mainMediator)
        {
            _loyaltyService = loyaltyService;
            _operationFactory = operationFactory;
            _mainMediator = mainMediator;
        }
#pragma warning restore 618

        public Command NavigateToMenuCommand => CommandProvider.Get(NavigateToMenu);

        private List<RewardsHistoryItemViewModel> _items;

        public List<RewardsHistoryItemViewModel> Items
        {
            get => _items;
            private set
            {
                // Equals compares list references, so each load's new list raises a change even
                // when its contents are the same.
                if (Equals(Items, value))
                {
                    return;
                }

                _items = value;

                RaisePropertyChanged();
            }
        }

        private bool _isEmpty;

        public bool IsEmpty
        {
            get => _isEmpty;
            private set
            {
                if (_isEmpty == value)
                {
                    return;
                }

                _isEmpty = value;

                RaisePropertyChanged();
            }
        }

        public override async Task InitializeAsync(bool recreated)
        {
            // The base step finishes before loading starts, and loading repeats on every
            // initialization, including a recreated one.
            await base.InitializeAsync(recreated);

            await LoadLoyaltyHistoryAsync();
        }

        private async Task LoadLoyaltyHistoryAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _loyaltyService.GetLoyaltyHistoryAsync())
                .OnSuccess(SetupLoyaltyHistory)
                .ExecuteAsync();
        }

        private void SetupLoyaltyHistory(LoyaltyHistory loyaltyHistory)
        {
            // A null event sequence leaves Items null rather than empty.
            Items = loyaltyHistory.LoyaltyEvents?
                .Select(loyaltyEvent => RewardsHistoryItemViewModel.Create(loyaltyEvent)).ToList();
            // Both null and an empty list count as empty, so the empty state shows in either case.
            // IsEmpty is set after Items so that it reads the new list.
            IsEmpty = Items == null || !Items.Any();
        }

        private void NavigateToMenu()
        {
            // The label passed to analytics is the empty state's button text.
            Analytics.Current.TrackExploreMenuNavigation(Strings.RewardsHistory_EmptyState_Button);

            _mainMediator.NavigateToMenu();
        }
    }
}
