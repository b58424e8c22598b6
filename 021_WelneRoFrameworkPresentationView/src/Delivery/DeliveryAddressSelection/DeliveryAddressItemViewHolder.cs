/*
 * Displays one address row. The constructor looks up the three TextViews once for each inflated
 * row. Bind ties each TextView to a string on the DeliveryAddressSearchItemViewModel. When a row
 * is reused, only Bind runs again, so the view-tree lookups are not repeated. The adapter creates
 * this holder for view type code 1.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public class DeliveryAddressItemViewHolder : RecyclerViewBindableItemViewHolder<DeliveryAddressSelectionViewModel, DeliveryAddressSearchItemViewModel>
    {
        public DeliveryAddressItemViewHolder(View itemView) : base(itemView)
        {
            // All three ids must be in delivery_address_selection_address_item, the layout the
            // adapter inflates for code 1.
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.delivery_address_selection_name_text_view);
            AddressDescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.delivery_address_selection_address_description_text_view);
            AddressIdentifierTextView = itemView.FindViewById<TextView>(Resource.Id.delivery_address_selection_address_identifier_text_view);
        }

        private TextView NameTextView { get; set; }

        private TextView AddressDescriptionTextView { get; set; }

        private TextView AddressIdentifierTextView { get; set; }

        public override void Bind(BindingSet<DeliveryAddressSearchItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Pairings: Name goes to the name view, FullAddress to the description view, and Label
            // to the identifier view.
            bindingSet.Bind(NameTextView).For(v => v.TextBinding()).To(vm => vm.Name);
            bindingSet.Bind(AddressDescriptionTextView).For(v => v.TextBinding()).To(vm => vm.FullAddress);
            bindingSet.Bind(AddressIdentifierTextView).For(v => v.TextBinding()).To(vm => vm.Label);
        }
    }
}
