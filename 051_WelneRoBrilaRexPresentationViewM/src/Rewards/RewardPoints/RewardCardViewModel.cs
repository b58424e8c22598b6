/*
 * Builds the card for one unlockable reward from the reward and the current point balance. Whether
 * the card is locked and how many points are missing are worked out once, in the constructor. Its
 * three commands pack the reward's id, texts, image and cost into parameter objects and hand them
 * to the shared card interactor, which carries out details, in-store and in-app redemption. The
 * accessibility decorator is created last because it reads the already computed lock state and
 * message.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints
{
    /// <summary>
    /// Card of a reward the points unlock: locked while the user has fewer points than it costs;
    /// details and redeeming go through the reward card interactor.
    /// </summary>
    public class RewardCardViewModel : ViewModel
    {
        private readonly UnlockableReward _reward;
        private readonly IRewardCardInteractor _rewardCardInteractor;

        public RewardCardViewModel(UnlockableReward reward, double currentPoints, IRewardCardInteractor rewardCardInteractor)
        {
            _reward = reward;
            _rewardCardInteractor = rewardCardInteractor;

            // The comparison is strict, so having exactly the cost unlocks the card: a 500-point
            // reward with 500 points is not locked.
            IsLocked = currentPoints < reward.PointsToUnlock;
            // Math.Max keeps the shortfall at zero or above: 700 points against a 500 cost gives
            // 0, not -200. The message is built for unlocked cards too, but the decorator only
            // reads it while the card is locked.
            UnlockMessage = string.Format(Strings.RewardsPoints_RewardCard_Unlock_FormatText, Math.Max(0, reward.PointsToUnlock - currentPoints));
            // This must stay after IsLocked and UnlockMessage are set, because the decorator reads
            // both once in its own constructor.
            AccessibilityDecorator = new RewardCardAccessibilityDecorator(this);
        }

        public string ImageUrl => _reward.ImageUrl;

        public string Name => _reward.Name;

        public string Description => _reward.Description;

        public string AmountPointsDisplayName => string.Format(Strings.RewardsPoints_RewardCard_AmountPoints_FormatText, _reward.PointsToUnlock);

        public bool IsLocked { get; }

        public string UnlockMessage { get; }

        public RewardCardAccessibilityDecorator AccessibilityDecorator { get; }

        /// <summary>
        /// The lambda reads the card's fields when the command runs, so it always sends this card's
        /// reward.
        /// </summary>
        public Command MoreDetailsCommand => CommandProvider.Get(() => _rewardCardInteractor.MoreDetails(
            new RewardDetailsParameters(RewardType.UnlockableReward, _reward.Id, Name, Description, ImageUrl, _reward.PointsToUnlock)));

        public Command RedeemInStoreCommand => CommandProvider.Get(() => _rewardCardInteractor.RedeemInStore(
            new RedeemInStoreParameters(RewardType.UnlockableReward, _reward.Id, Name, Description, ImageUrl, _reward.PointsToUnlock)));

        /// <summary>
        /// In-app redemption sends only the reward type and the id as text, not the display data
        /// the other two commands carry. GetForAsync wraps the asynchronous interactor call.
        /// </summary>
        public Command RedeemInAppCommand => CommandProvider.GetForAsync(() => _rewardCardInteractor.RedeemInAppAsync(
            new RedeemInAppParameters(RewardType.UnlockableReward, _reward.Id.ToString())));
    }

    /// <summary>
    /// Reads the card as one label: name, cost and, while locked, what is missing.
    /// </summary>
    public class RewardCardAccessibilityDecorator : AccessibilityDecoratorBase<RewardCardViewModel>
    {
        public RewardCardAccessibilityDecorator(RewardCardViewModel viewModel) : base(viewModel)
        {
            // For a reward named "Coffee", the label is "Coffee" followed by a comma and the
            // formatted amount text. The missing-points message is added only while the card is
            // locked.
            var label = $"{viewModel.Name}, {viewModel.AmountPointsDisplayName}";
            ContentAccessibilityDescriptor = new AccessibilityDescriptor
            {
                Label = viewModel.IsLocked ? $"{label}, {viewModel.UnlockMessage}" : label
            };
        }

        public AccessibilityDescriptor ContentAccessibilityDescriptor { get; }

        /// <summary>
        /// The card's values are fixed when it is made, so there is nothing to read again.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
        }
    }
}
