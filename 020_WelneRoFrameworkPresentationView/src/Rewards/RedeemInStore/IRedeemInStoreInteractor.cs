/*
 * Declares in-store redemption actions: binding its view model, going back, and learning more with
 * reward details parameters.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore
{
    public interface IRedeemInStoreInteractor
    {
        void Initialize(
            RedeemInStoreViewModel viewModel);

        void Back();

        void LearnMore(
            RewardDetailsParameters parameters);
    }
}
