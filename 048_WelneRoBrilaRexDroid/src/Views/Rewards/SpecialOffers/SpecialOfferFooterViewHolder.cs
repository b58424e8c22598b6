/*
 * Footer row of the special-offers list that holds one button. The constructor finds the button in
 * the inflated cell, and Bind sends its clicks to AddPromoCodeOrCouponCommand on the row's
 * SpecialOfferFooterItemViewModel. SpecialOffersAdapter creates this holder for items of that
 * type.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers;
using WelneRo.Framework.Presentation.Views;
using Android.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.SpecialOffers
{
    public class SpecialOfferFooterViewHolder : RecyclerViewBindableItemViewHolder<SpecialOffersViewModel, SpecialOfferFooterItemViewModel>
    {
        public SpecialOfferFooterViewHolder(View itemView) : base(itemView)
        {
            AddPromoCodeOrCouponButton = itemView.FindViewById<Button>(Resource.Id.addPromoCodeOrCouponButton);
        }

        private Button AddPromoCodeOrCouponButton { get; }
        
        public override void Bind(BindingSet<SpecialOfferFooterItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(AddPromoCodeOrCouponButton).For(v => v.ClickBinding()).To(vm => vm.AddPromoCodeOrCouponCommand);
        }
    }
}
