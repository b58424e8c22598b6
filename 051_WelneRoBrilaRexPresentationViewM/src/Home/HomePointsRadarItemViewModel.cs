/*
 * Wraps a UserPointsRadarViewModel for the home screen's points radar item. The constructor builds
 * the radar from the injected operation factory, logger factory, user short-profile service,
 * loyalty-balance command and scheduler provider. Init passes the screen's lifecycle disposables
 * on to the radar, and callers reach the radar through RadarViewModel.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.User;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.PointsRadar;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.Concurrency;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    public class HomePointsRadarItemViewModel : ViewModel
    {
        private WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;

        private readonly INavigationService _navigationService;

        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;

        private readonly IUserShortProfileService _userShortProfileService;

        private readonly IOperationFactory _operationFactory;

        private readonly ILoggerFactory _loggerFactory;

        private readonly ISchedulerProvider _schedulerProvider;

        public HomePointsRadarItemViewModel(
            ILifecycleViewModelWithResultHandler lifecycleViewModel,
            INavigationService navigationService,
            IUserShortProfileService userShortProfileService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            ISchedulerProvider schedulerProvider)
        {
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(lifecycleViewModel);
            _navigationService = navigationService;
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _userShortProfileService = userShortProfileService;
            _operationFactory = operationFactory;
            _loggerFactory = loggerFactory;
            _schedulerProvider = schedulerProvider;

            // The radar is created once per item and never replaced, so RadarViewModel is get-only
            // and raises no change notification.
            RadarViewModel = new UserPointsRadarViewModel(_operationFactory, _loggerFactory, _userShortProfileService, getLoyaltyBalanceChangedCommand, _schedulerProvider);
        }

        public UserPointsRadarViewModel RadarViewModel { get; }

        public void Init(ICollection<IDisposable> lifecycleDisposable)
        {
            // Forwards the caller's collection unchanged, so the radar and this item share the
            // same lifecycle disposables.
            RadarViewModel.Init(lifecycleDisposable);
        }
    }
}
