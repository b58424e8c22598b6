using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RedeemInBasket
{
    /// <summary>
    /// Tells the user how to redeem in the basket; its one button closes the dialog.
    /// </summary>
    public class RedeemInBasketViewModel : LifecycleViewModelBase
    {
        private readonly INavigationService _navigationService;

        public RedeemInBasketViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Command NavigateBackCommand => CommandProvider.Get(() => _navigationService.NavigateBack(this));
    }
}
