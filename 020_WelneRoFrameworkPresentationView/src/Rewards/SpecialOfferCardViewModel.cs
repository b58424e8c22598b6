/*
 * Card for one special offer. It holds the offer's fields and image and turns three commands into
 * interactor calls tagged RewardType.SpecialOffer. The details and in-store commands navigate,
 * while the in-app command awaits the interactor's redemption flow. Both redemption commands then
 * record an analytics event.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using Strings = WelneRo.Framework.Resources.Strings;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public class SpecialOfferCardViewModel : ViewModel
    {
        private readonly IRewardCardInteractor _rewardCardInteractor;

        public SpecialOfferCardViewModel(long id, string name, string description, string imageUrl, DateTime? expiresOn,
            string displayEndDate, IRewardCardInteractor rewardCardInteractor)
        {
            Id = id;
            Name = name;
            Description = description;
            ImageUrl = imageUrl;
            ExpiresOn = expiresOn;
            DisplayEndDate = displayEndDate;
            _rewardCardInteractor = rewardCardInteractor;
            // The card's image uses the raw image URL with the Cloudinary image source.
            ImageCard = new ImageCardViewModel(ImageSource.Cloudinary, ImageUrl);
        }

        public long Id { get; }
        public string Name { get; }
        public string Description { get; }
        /// <summary>
        /// These private values are used only to build navigation parameters.
        /// </summary>
        private string ImageUrl { get; }
        private DateTime? ExpiresOn { get; }
        private string DisplayEndDate { get; }
        public ImageCardViewModel ImageCard { get; }

        public Command MoreDetailsCommand => CommandProvider.Get(MoreDetails);

        public Command RedeemInStoreCommand => CommandProvider.Get(RedeemInStore);

        public Command RedeemInAppCommand => CommandProvider.GetForAsync(RedeemInAppAsync);

        private void MoreDetails()
        {
            _rewardCardInteractor.MoreDetails(new RewardDetailsParameters(RewardType.SpecialOffer, Id, Name, Description,
                ImageUrl, rewardExpiresOn: ExpiresOn, displayEndDate: DisplayEndDate));
        }

        private void RedeemInStore()
        {
            _rewardCardInteractor.RedeemInStore(
                new RedeemInStoreParameters(RewardType.SpecialOffer, Id, Name, Description, ImageUrl, rewardExpiresOn: ExpiresOn));
            // Tracked right after navigation is requested, so the event is sent whether or not the
            // in-store redemption is completed.
            Application.Analytics.Analytics.Current.TrackRewards(Strings.RewardDetails_RedeemInStore, "in_store");
        }

        private async Task RedeemInAppAsync()
        {
            // The Id is sent as a string. With the base CanRedeemInApp, a special offer is not an
            // UnlockableReward and gets the redeem-in-basket alert. Analytics is recorded only
            // after the awaited flow ends, and not at all if it throws.
            await _rewardCardInteractor.RedeemInAppAsync(new RedeemInAppParameters(RewardType.SpecialOffer, Id.ToString()));
            Application.Analytics.Analytics.Current.TrackRewards(Strings.RewardDetails_RedeemInApp, "in_app");
        }
    }
}
