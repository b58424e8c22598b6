/*
 * Shows the empty-state row of the address list. The constructor finds the EmptyStateView in the
 * inflated row and wraps it in an EmptyStateViewHolder. Bind then hands that holder the item's
 * EmptyStateViewModel. The adapter creates this holder for view type code 2, which it gives to
 * AddressItemEmptyState items.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Views;
using EmptyStateViewHolder = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateViewHolder;
using EmptyStateView = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateView;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public class DeliveryAddressEmptyStateItemViewHolder : RecyclerViewBindableItemViewHolder<DeliveryAddressSelectionViewModel, AddressItemEmptyState>
    {
        public DeliveryAddressEmptyStateItemViewHolder(View itemView)
            : base(itemView)
        {
            // The id has to exist in delivery_address_selection_empty_state_item, the layout the
            // adapter inflates for this holder.
            var customEmptyStateView = itemView.FindViewById<EmptyStateView>(Resource.Id.delivery_address_selection_empty_state_item_empty_state_view);
            EmptyStateViewHolder = new EmptyStateViewHolder(customEmptyStateView);
        }

        private EmptyStateViewHolder EmptyStateViewHolder { get; set; }

        public override void Bind(BindingSet<AddressItemEmptyState> bindingSet)
        {
            base.Bind(bindingSet);

            // base.Bind runs first, then the wrapped holder gets the empty-state view model
            // through SetViewModelBinding.
            bindingSet.Bind(EmptyStateViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmptyStateViewModel);
        }
    }
}
