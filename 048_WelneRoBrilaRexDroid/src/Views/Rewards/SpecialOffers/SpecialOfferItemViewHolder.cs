/*
 * Row for one special offer. The constructor wraps the cell's SpecialOfferCardView in a
 * SpecialOfferCardViewHolder, and Bind hands that holder the item's SpecialOfferCardViewModel, so
 * the card shows whichever offer the row is bound to. SpecialOffersAdapter creates it for
 * SpecialOfferItemViewModel items.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.SpecialOffers
{
    public class SpecialOfferItemViewHolder : RecyclerViewBindableItemViewHolder<SpecialOffersViewModel,
        SpecialOfferItemViewModel>
    {
        public SpecialOfferItemViewHolder(View itemView) : base(itemView)
        {
            var specialOfferCardView = itemView.FindViewById<SpecialOfferCardView>(Resource.Id.specialOfferCardView);
            SpecialOfferCardViewHolder = new SpecialOfferCardViewHolder(specialOfferCardView);
        }

        /// <summary>
        /// Built once per row in the constructor and kept when the row is bound to another item.
        /// </summary>
        SpecialOfferCardViewHolder SpecialOfferCardViewHolder { get; }

        public override void Bind(BindingSet<SpecialOfferItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(SpecialOfferCardViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.SpecialOfferCardViewModel);
        }
    }
}
