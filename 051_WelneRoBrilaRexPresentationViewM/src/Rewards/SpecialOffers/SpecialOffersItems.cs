using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Rewards;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers
{
    /// <summary>
    /// One special offer of the user's balance.
    /// </summary>
    public class SpecialOfferItemViewModel : ViewModel
    {
        public SpecialOfferItemViewModel(SpecialOfferCardViewModel specialOfferCardViewModel)
        {
            SpecialOfferCardViewModel = specialOfferCardViewModel;
        }

        public SpecialOfferCardViewModel SpecialOfferCardViewModel { get; }
    }

    /// <summary>
    /// Add a promo code or coupon, under the offers.
    /// </summary>
    public class SpecialOfferFooterItemViewModel : ViewModel
    {
        public SpecialOfferFooterItemViewModel(Command addPromoCodeOrCouponCommand)
        {
            AddPromoCodeOrCouponCommand = addPromoCodeOrCouponCommand;
        }

        public Command AddPromoCodeOrCouponCommand { get; }
    }
}
