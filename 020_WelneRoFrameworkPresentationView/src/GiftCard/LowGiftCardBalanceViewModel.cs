using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Navigation;

namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    /// <summary>
    /// Screen telling the user the gift card balance does not cover the order.
    /// </summary>
    public class LowGiftCardBalanceViewModel : LifecycleViewModelBase
    {
        private readonly INavigationService _navigationService;

        public LowGiftCardBalanceViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }
    }
}
