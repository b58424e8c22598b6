/*
 * Backs a screen whose one action closes it. NavigateBackCommand asks the navigation service to go
 * back from this view model with animation, without passing a result code or payload.
 */
using FlexiMvvm.Commands;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.Navigation;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons
{
    public class CouponCodeSuccessViewModel : FrameworkViewModelBase<CouponCodeSuccessParameters>,
        IViewModelWithLoadingStatus
    {
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        private readonly INavigationService _navigationService;

#pragma warning disable 618
        /// <summary>
        /// Obsolete-use warning CS0618 is silenced around this constructor only.
        /// </summary>
        public CouponCodeSuccessViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }
#pragma warning restore 618

        public Command NavigateBackCommand => CommandProvider.Get(() => NavigateBack());

        private void NavigateBack()
        {
            _navigationService.NavigateBack(this, animated: true);
        }
    }
}
