/*
 * Declares the add-to-basket step of in-app redemption with only two actions: binding any
 * lifecycle view model and going back.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemReward;
using WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp
{
    public interface IRedeemInAppAddToBasketInteractor
    {
        void Initialize(
            ILifecycleViewModel viewModel);

        void Back();
    }
}
