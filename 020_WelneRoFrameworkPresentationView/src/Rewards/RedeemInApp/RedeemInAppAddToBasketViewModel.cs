/*
 * View model for the add-to-basket screen, with a loading indicator and a back command. Initialize
 * runs the base setup and then registers this view model with the interactor, so the back command
 * works only after initialization.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp
{
    public class RedeemInAppAddToBasketViewModel : LifecycleViewModelBase
    {
        private readonly IRedeemInAppAddToBasketInteractor _redeemInAppAddToBasketInteractor;

        public RedeemInAppAddToBasketViewModel(IRedeemInAppAddToBasketInteractor redeemInAppAddToBasketInteractor)
        {
            _redeemInAppAddToBasketInteractor = redeemInAppAddToBasketInteractor;
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command BackCommand => CommandProvider.Get(Back);

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);

            // Passed as an ILifecycleViewModel, which the interactor later hands to NavigateBack.
            _redeemInAppAddToBasketInteractor.Initialize(this);
        }

        private void Back()
        {
            _redeemInAppAddToBasketInteractor.Back();
        }
    }
}
