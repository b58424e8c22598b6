/*
 * Row that shows an AlternativeScreenStateComponent in the special-offers list. Its Bind override
 * takes the binding set of the parent SpecialOffersViewModel, not the row's own
 * AlternativeScreenStateComponentViewModel, so the component is fed from the list's
 * EmptyStateViewModel.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.SpecialOffers;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.SpecialOffers
{
    public class SpecialOffersEmptyStateItemViewHolder : RecyclerViewBindableItemViewHolder<SpecialOffersViewModel
        , AlternativeScreenStateComponentViewModel>
    {
        public SpecialOffersEmptyStateItemViewHolder(View itemView) : base(itemView)
        {
            var alternativeScreenStateComponent = itemView.FindViewById<AlternativeScreenStateComponent>(Resource.Id.alternativeScreenStateComponent);

            // The holder wraps the component found in the inflated cell, so that Bind can set the
            // component's view model through SetViewModelBinding.
            AlternativeScreenStateComponentViewHolder = new AlternativeScreenStateComponentViewHolder(alternativeScreenStateComponent);
        }
        AlternativeScreenStateComponentViewHolder AlternativeScreenStateComponentViewHolder { get; }
        public override void Bind(BindingSet<SpecialOffersViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(AlternativeScreenStateComponentViewHolder)
               .For(v => v.SetViewModelBinding()).To(vm => vm.EmptyStateViewModel);
        }
    }
}
