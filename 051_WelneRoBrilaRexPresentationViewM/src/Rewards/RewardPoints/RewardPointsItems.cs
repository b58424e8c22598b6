using System;
using System.Collections.Generic;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.User;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.PointsRadar;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints
{
    /// <summary>
    /// The points radar row at the top of the points page.
    /// </summary>
    public class RewardPointsRadarItemViewModel : ViewModel
    {
        public RewardPointsRadarItemViewModel(
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IUserShortProfileService userShortProfileService,
            IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand,
            ISchedulerProvider schedulerProvider)
        {
            RadarViewModel = new UserPointsRadarViewModel(operationFactory, loggerFactory, userShortProfileService, getLoyaltyBalanceChangedCommand, schedulerProvider);
        }

        public UserPointsRadarViewModel RadarViewModel { get; }

        /// <summary>
        /// The radar follows the balance for as long as the page is active.
        /// </summary>
        public void Init(ICollection<IDisposable> lifecycleDisposable)
        {
            RadarViewModel.Init(lifecycleDisposable);
        }
    }

    /// <summary>
    /// Earn points and add a promo code.
    /// </summary>
    public class RewardActionsItemViewModel : ViewModel
    {
        public RewardActionsItemViewModel(Command earnPointsCommand, Command addPromoCodeCommand)
        {
            EarnPointsCommand = earnPointsCommand;
            AddPromoCodeCommand = addPromoCodeCommand;
        }

        public Command EarnPointsCommand { get; }

        public Command AddPromoCodeCommand { get; }
    }

    /// <summary>
    /// One reward the points unlock.
    /// </summary>
    public class RewardItemViewModel : ViewModel
    {
        public RewardItemViewModel(RewardCardViewModel rewardCardViewModel)
        {
            RewardCardViewModel = rewardCardViewModel;
        }

        public RewardCardViewModel RewardCardViewModel { get; }
    }

    /// <summary>
    /// The note under the rewards list.
    /// </summary>
    public class RewardFooterItemViewModel : ViewModel
    {
    }

    /// <summary>
    /// Link to the loyalty program details.
    /// </summary>
    public class LoyaltyProgramActionsItemViewModel : ViewModel
    {
        public LoyaltyProgramActionsItemViewModel(Command openLoyaltyProgramCommand)
        {
            OpenLoyaltyProgramCommand = openLoyaltyProgramCommand;
        }

        public Command OpenLoyaltyProgramCommand { get; }
    }

    /// <summary>
    /// Invite a friend with the user's referral code.
    /// </summary>
    public class ReferralCodeItemViewModel : ViewModel
    {
        public ReferralCodeItemViewModel(Command sendReferralCodeCommand)
        {
            SendReferralCodeCommand = sendReferralCodeCommand;
        }

        public Command SendReferralCodeCommand { get; }
    }
}
