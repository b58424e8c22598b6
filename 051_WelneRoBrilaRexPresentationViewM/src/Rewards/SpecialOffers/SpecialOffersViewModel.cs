using System;
using System.Reactive.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.Navigation;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers
{
    /// <summary>
    /// Special offers page of the rewards tab; the offers come with the loyalty balance, which is
    /// followed while the page is active.
    /// </summary>
    public class SpecialOffersViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IUserService _userService;
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IRewardCardInteractor _rewardCardInteractor;
        private readonly ILogger _logger;

        public SpecialOffersViewModel(
            INavigationService navigationService,
            IUserService userService,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            ISchedulerProvider schedulerProvider,
            IRewardCardInteractor rewardCardInteractor,
            ILoggerFactory loggerFactory)
        {
            _navigationService = navigationService;
            _userService = userService;
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _schedulerProvider = schedulerProvider;
            _rewardCardInteractor = rewardCardInteractor;
            _logger = loggerFactory.CreateLogger<SpecialOffersViewModel>();
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public ObservableCollection<IViewModel> SpecialOffersItems { get; } = new ObservableCollection<IViewModel>();

        /// <summary>
        /// The latest balance, whose special offers the rows are built from.
        /// </summary>
        public LoyaltyBalance LoyaltyBalance { get; private set; }

        protected override void OnActivate()
        {
            base.OnActivate();

            _getLoyaltyBalanceChangedCommand.Invoke(forceUpdate: true)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(balance => LoyaltyBalance = balance, error => _logger.LogWarning(error, "Loyalty balance not loaded."))
                .TrackBy(LifecycleDisposable);
        }
    }
}
