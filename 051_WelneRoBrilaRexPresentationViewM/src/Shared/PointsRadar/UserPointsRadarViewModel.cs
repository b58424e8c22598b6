/*
 * Presents the user's first name and loyalty points balance together with progress toward reward
 * thresholds. Init subscribes to the profile stream and the loyalty-balance stream, subscribing on
 * the task pool and observing on the dispatcher, and passes both subscriptions to TrackBy with the
 * caller's lifecycle collection. Each non-null balance update sets the current points and their
 * display text, then the gap to the next reward threshold, then the progress and milestone
 * positions scaled to the largest threshold, and finally clears the loading flag. The activity
 * indicator starts in the loading state and stays there until a non-null balance arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.PointsRadar
{
    public class UserPointsRadarViewModel : ViewModel, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Shown in place of the points value while the balance is null.
        /// </summary>
        private const string NoPointsPlaceholder = "-";

        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IUserShortProfileService _userShortProfileService;
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;
        private readonly ISchedulerProvider _schedulerProvider;

        private string _userName;
        private string _ownership;
        private string _currentPointsDisplayValue;
        private double? _currentPoints;
        private double _pointsRequiredForNextReward;
        private double _currentProgress;
        private IReadOnlyCollection<MilestoneModel> _milestones;

        public UserPointsRadarViewModel(
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IUserShortProfileService userShortProfileService,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            ISchedulerProvider schedulerProvider)
        {
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<UserPointsRadarViewModel>();

            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
            _userShortProfileService = userShortProfileService;
            _schedulerProvider = schedulerProvider;
            // Loading starts as true so the view shows the indicator before the first balance
            // arrives.
            ActivityIndicatorViewModel = new ActivityIndicatorViewModel
            {
                IsLoading = true
            };
        }

        public string Ownership
        {
            get => _ownership;
            private set
            {
                if (string.Equals(_ownership, value, StringComparison.Ordinal))
                {
                    return;
                }

                _ownership = value;
                RaisePropertyChanged();
            }
        }

        public string UserName
        {
            get => _userName;
            private set
            {
                if (string.Equals(_userName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _userName = value;
                RaisePropertyChanged();
                // Ownership is recomputed only when the name actually changes, since equal values
                // return early above.
                Ownership = FormatOwnership(value);
            }
        }

        public string CurrentPointsDisplayValue
        {
            get => _currentPointsDisplayValue;
            private set
            {
                if (string.Equals(_currentPointsDisplayValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                _currentPointsDisplayValue = value;
                RaisePropertyChanged();
            }
        }

        public double? CurrentPoints
        {
            get => _currentPoints;
            private set
            {
                // Nullable.Equals treats two nulls as equal and otherwise compares the values.
                if (Nullable.Equals(CurrentPoints, value))
                {
                    return;
                }

                _currentPoints = value;
                RaisePropertyChanged();
            }
        }

        public double PointsRequiredForNextReward
        {
            get => _pointsRequiredForNextReward;
            private set
            {
                if (_pointsRequiredForNextReward == value)
                {
                    return;
                }

                _pointsRequiredForNextReward = value;
                RaisePropertyChanged();
            }
        }

        public double CurrentProgress
        {
            get => _currentProgress;
            private set
            {
                if (_currentProgress == value)
                {
                    return;
                }

                _currentProgress = value;
                RaisePropertyChanged();
            }
        }

        public IReadOnlyCollection<MilestoneModel> Milestones
        {
            // Readers never see null: a null backing field is replaced with an empty array on
            // first read.
            get => _milestones ?? (_milestones = new MilestoneModel[0]);
            private set
            {
                // The comparison goes through the getter, and lists compare by reference, so each
                // newly built milestone list raises a notification.
                if (Equals(Milestones, value))
                {
                    return;
                }

                _milestones = value;
                RaisePropertyChanged();
            }
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; }

        /// <summary>
        /// Each call adds a new pair of subscriptions, so it should run once per lifecycle
        /// collection.
        /// </summary>
        public void Init(ICollection<IDisposable> lifecycleDisposable)
        {
            _userShortProfileService.UserShortInfoChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnProfileChanged)
                .TrackBy(lifecycleDisposable);

            _getLoyaltyBalanceChangedCommand.Invoke(true)
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnLoyaltyBalanceChanged)
                .TrackBy(lifecycleDisposable);
        }

        private void OnLoyaltyBalanceChanged(LoyaltyBalance loyaltyModel)
        {
            // A null balance is ignored entirely, so the indicator keeps showing loading.
            if (loyaltyModel == null)
            {
                return;
            }

            // UpdateCurrentPoints must run first because UpdateProgressAndMilestones reads the
            // CurrentPoints property it sets.
            UpdateCurrentPoints(loyaltyModel);
            UpdatePointsForNextReward(loyaltyModel);
            UpdateProgressAndMilestones(loyaltyModel);

            // Null was already returned above, so this always sets false here.
            ActivityIndicatorViewModel.IsLoading = loyaltyModel == null;
        }

        private void OnProfileChanged(UserShortProfile obj)
        {
            // A null profile gives a null name, which makes Ownership empty.
            UserName = obj?.FirstName;
        }

        private void UpdateCurrentPoints(LoyaltyBalance loyaltyModel)
        {
            // A missing balance or missing points leaves CurrentPoints null, which displays as the
            // placeholder.
            CurrentPoints = loyaltyModel?.AccountBalance?.LoyaltyPoints;
            CurrentPointsDisplayValue = FormatPoints(CurrentPoints);
        }

        /// <summary>
        /// Thresholds are sorted ascending, and the result is the smallest threshold above the
        /// balance minus the balance. With thresholds 500, 100 and 250 and a balance of 180, the
        /// result is 250 − 180 = 70. A balance of 600, a null balance, or no thresholds gives 0.
        /// </summary>
        private void UpdatePointsForNextReward(LoyaltyBalance loyaltyModel)
        {
            var currentPoints = loyaltyModel?.AccountBalance?.LoyaltyPoints;
            var pointsToUnlock = loyaltyModel?.UnlockableRewards?.Select(m => m.PointsToUnlock).ToList();
            pointsToUnlock?.Sort();

            var result = 0d;
            var currentPointsValue = currentPoints.GetValueOrDefault();
            if ((pointsToUnlock != null) && pointsToUnlock.Any())
            {
                // If no threshold exceeds the balance, or the balance is null, the result stays 0.
                if (pointsToUnlock.Any(m => m > currentPointsValue && currentPoints != null))
                {
                    result = pointsToUnlock.First(m => m > currentPointsValue) - currentPointsValue;
                }
            }

            PointsRequiredForNextReward = result;
        }

        /// <summary>
        /// Progress is the balance divided by the largest threshold, and each milestone is its
        /// threshold divided by that maximum, paired with its color. With thresholds 100, 250 and
        /// 500 and a balance of 180, progress is 0.36 and the milestones are 0.2, 0.5 and 1.0. A
        /// balance of 600 gives 1.2.
        /// </summary>
        private void UpdateProgressAndMilestones(LoyaltyBalance loyaltyModel)
        {
            List<MilestoneModel> milestones = null;
            double currentProgress = 0;
            if (loyaltyModel?.UnlockableRewards?.Any() == true)
            {
                double maxPoints = loyaltyModel != null ? loyaltyModel.UnlockableRewards.Max(ur => ur.PointsToUnlock) : 0;
                // A largest threshold of 0 or less would make the divisions meaningless, so
                // progress stays 0 and milestones stay empty.
                if (maxPoints > 0)
                {
                    // The lifted comparison is false for a null balance, so null or negative
                    // points leave progress at 0 and milestones empty.
                    if (CurrentPoints >= 0)
                    {
                        milestones = loyaltyModel != null ? loyaltyModel.UnlockableRewards.Select(ur => new MilestoneModel(ur.PointsToUnlock / maxPoints, ur.Color)).ToList() : null;
                        currentProgress = (double)(CurrentPoints / maxPoints);
                    }
                }
            }

            CurrentProgress = currentProgress;
            Milestones = milestones;
        }

        private string FormatPoints(double? points)
        {
            if (points == null)
            {
                return NoPointsPlaceholder;
            }

            // Uses the default double formatting of the current culture.
            return points.ToString();
        }

        private string FormatOwnership(string userName)
        {
            // A blank name yields empty ownership text rather than a formatted string with nothing
            // in it.
            if (string.IsNullOrWhiteSpace(userName))
            {
                return string.Empty;
            }

            return string.Format(Strings.PointsRadar_Ownership_Text, userName);
        }
    }
}
