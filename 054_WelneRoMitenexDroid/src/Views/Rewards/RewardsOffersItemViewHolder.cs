/*
 * Binds an offer row of the rewards list by handing the work to a nested
 * SpecialOfferCardViewHolder. The constructor wraps the SpecialOfferCardView found in the item
 * view, and Bind passes the row's SpecialOfferCard to that holder.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsOffersItemViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, RewardsOffersItemViewModel>
    {
        public RewardsOffersItemViewHolder(Android.Views.View itemView) : base(itemView)
        {
            SpecialOfferCardViewHolder = new SpecialOfferCardViewHolder(itemView.FindViewById<SpecialOfferCardView>(2131297371));
        }

        private SpecialOfferCardViewHolder SpecialOfferCardViewHolder { get; }

        public override void Bind(BindingSet<RewardsOffersItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            // No card fields are bound here; the whole card view model goes to the nested holder
            // through SetViewModelBinding.
            bindingSet.Bind(SpecialOfferCardViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.SpecialOfferCard);
        }
    }
}
