/*
 * Presents loyalty points, membership level and yearly progress. The view model does not load data
 * itself. Outside code calls SetLoading, then either UpdateLoyaltyPoints with the result or
 * HandleError on failure. Info and refresh taps go through the loyalty mediator. IsContentVisible
 * is derived from the unloaded flag and the activity indicator, so each of those methods raises
 * its change by hand after changing the indicator.
 */
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using System;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints
{
    public class LoyaltyPointsViewModel : ViewModel
    {
        /// <summary>
        /// Upper bound for the displayed point count; for example, 123456 points are shown as
        /// 99999.
        /// </summary>
        private const int _maxPossiblePoints = 99999;
        private readonly ILoyaltyMediator _loyaltyMediator;
        private LoyaltyInfo _loyaltyInfo = null!;

        private float _rewardsProgress;
        private bool _isLoyaltyPointUnloaded;
        private int _loyaltyPoints;
        private string _availableLoyalityPoints = null!;
        private string _progressBarText = null!;
        private LoyaltyPointsMembershipType _loyaltyMembershipType;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } =
            new ActivityIndicatorViewModel();

        public LoyaltyPointsViewModel(ILoyaltyMediator loyaltyMediator)
        {
            _loyaltyMediator = loyaltyMediator;
        }

        public Command InfoTappedCommand => CommandProvider.Get(OpenInfo);
        public Command RefreshCommand => CommandProvider.Get(Refresh);

        /// <summary>
        /// Formats with group separators and no decimals in the current culture, for example 12345
        /// as "12,345" under en-US.
        /// </summary>
        public string LoyaltyPointsText => LoyaltyPoints.ToString("N0");

        public float LoyaltyRewardsProgress
        {
            get => _rewardsProgress;
            private set
            {
                if (_rewardsProgress != value)
                {
                    _rewardsProgress = value;
                    RaisePropertyChanged(nameof(LoyaltyRewardsProgress));
                }
            }
        }

        public bool IsLoyaltyPointUnloaded
        {
            get => _isLoyaltyPointUnloaded;
            private set
            {
                if (_isLoyaltyPointUnloaded != value)
                {
                    _isLoyaltyPointUnloaded = value;

                    // IsContentVisible depends on this flag, so its change is raised too.
                    RaisePropertyChanged(nameof(IsContentVisible));
                    RaisePropertyChanged(nameof(IsLoyaltyPointUnloaded));
                }
            }
        }

        public int LoyaltyPoints
        {
            get => _loyaltyPoints;
            private set
            {
                if (_loyaltyPoints != value)
                {
                    _loyaltyPoints = value;

                    // LoyaltyPointsText is derived from this value, so its change is raised
                    // together with it.
                    RaisePropertyChanged(nameof(LoyaltyPointsText));
                    RaisePropertyChanged(nameof(LoyaltyPoints));
                }
            }
        }

        public string AvailableLoyalityPoints
        {
            get => _availableLoyalityPoints;
            private set
            {
                if (string.Equals(_availableLoyalityPoints, value, StringComparison.Ordinal))
                    return;

                _availableLoyalityPoints = value;
                RaisePropertyChanged(nameof(AvailableLoyalityPoints));
            }
        }

        public string ProgressBarText
        {
            get => _progressBarText;
            private set
            {
                if (string.Equals(_progressBarText, value, StringComparison.Ordinal))
                    return;

                _progressBarText = value;
                RaisePropertyChanged(nameof(ProgressBarText));
            }
        }

        public bool IsContentVisible => !IsLoyaltyPointUnloaded && !ActivityIndicatorViewModel.IsLoading;

        public LoyaltyPointsMembershipType LoyaltyMembershipType
        {
            get => _loyaltyMembershipType;
            private set
            {
                if (_loyaltyMembershipType == value)
                    return;

                _loyaltyMembershipType = value;
                RaisePropertyChanged(nameof(LoyaltyMembershipType));
            }
        }

        /// <summary>
        /// Null input is ignored and leaves the loading state untouched.
        /// </summary>
        internal void UpdateLoyaltyPoints(LoyaltyInfo? loyaltyInfo)
        {
            if (loyaltyInfo == null)
            {
                return;
            }

            _loyaltyInfo = loyaltyInfo;
            ActivityIndicatorViewModel.IsLoading = false;
            RaisePropertyChanged(nameof(IsContentVisible));
            LoyaltyMembershipType = loyaltyInfo.MembershipLevelId;

            // An undefined level clears the progress text and keeps the points, label and progress
            // from any earlier update.
            if (LoyaltyMembershipType == LoyaltyPointsMembershipType.Undefined)
            {
                ProgressBarText = string.Empty;
                return;
            }

            LoyaltyPoints = Math.Min((int)loyaltyInfo.LoyaltyPoints, _maxPossiblePoints);
            AvailableLoyalityPoints = Strings.Reward_available_points;

            // The member progress text pairs yearly earned points with the gold minimum.
            if (LoyaltyMembershipType == LoyaltyPointsMembershipType.JamFam)
            {
                ProgressBarText = string.Format(
                    Strings.Reward_member_points_text,
                    loyaltyInfo.YearlyEarnedPoints,
                    loyaltyInfo.GoldLevelMinPoints);
            }
            else if (LoyaltyMembershipType == LoyaltyPointsMembershipType.JamFamGold)
            {
                // For gold, earned points are shown capped at the retention threshold; with 1200
                // earned and a threshold of 1000, both format arguments are 1000.
                if (loyaltyInfo.YearlyEarnedPoints >= loyaltyInfo.MembershipRetentionThreshold)
                {
                    ProgressBarText = string.Format(
                        Strings.Reward_gold_member_points_text,
                        loyaltyInfo.MembershipRetentionThreshold,
                        loyaltyInfo.MembershipRetentionThreshold);
                }
                else
                {
                    ProgressBarText = string.Format(
                        Strings.Reward_gold_member_points_text,
                        loyaltyInfo.YearlyEarnedPoints,
                        loyaltyInfo.MembershipRetentionThreshold);
                }
            }

            // Progress is measured against the gold minimum for every defined level, gold
            // included. For a level matched by neither branch, the text keeps its previous value.
            LoyaltyRewardsProgress = GetLoyaltyPointsProgress(
                loyaltyInfo.YearlyEarnedPoints,
                loyaltyInfo.GoldLevelMinPoints);
        }

        /// <summary>
        /// Clears the unloaded flag, so a retry after an error shows the indicator instead of the
        /// error state.
        /// </summary>
        internal void SetLoading()
        {
            ActivityIndicatorViewModel.IsLoading = true;
            IsLoyaltyPointUnloaded = false;
            RaisePropertyChanged(nameof(IsContentVisible));
        }

        internal void HandleError(OperationError<Exception> error)
        {
            IsLoyaltyPointUnloaded = true;
            ActivityIndicatorViewModel.IsLoading = false;
            RaisePropertyChanged(nameof(IsContentVisible));
            // The error is marked unhandled only after the screen state is updated, leaving it to
            // handling outside this view model.
            error.Handled = false;
        }

        /// <summary>
        /// Returns a fraction capped at 1: 250 of 1000 gives 0.25, and 1500 of 1000 gives 1. A zero
        /// minimum with non-negative points returns 1 instead of dividing.
        /// </summary>
        private float GetLoyaltyPointsProgress(int currentPoints, int requiredPointsMinimum)
        {
            if (currentPoints >= requiredPointsMinimum)
            {
                return 1;
            }

            return (float)currentPoints / requiredPointsMinimum;
        }

        public void OpenInfo()
        {
            // Passes the last loaded info, which exists only after a non-null UpdateLoyaltyPoints;
            // before that the field is null.
            _loyaltyMediator.NavigateToHowItWorks(new RewardsDescriptionParameters(_loyaltyInfo));
        }

        private void Refresh()
        {
            // The mediator runs whatever loader was registered through its Initialize.
            _loyaltyMediator.Refresh();
        }
    }
}
