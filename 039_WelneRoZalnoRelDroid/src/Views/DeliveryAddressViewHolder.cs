/*
 * Shows one delivery address search result in a recycler row: the constructor looks up the two
 * text views once, and Bind ties them to the item view model so the row text follows it.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;

namespace WelneRo.ZalnoRel.Droid.Views
{
    public class DeliveryAddressViewHolder : RecyclerViewBindableItemViewHolder<
        SearchDeliveryAddressViewModel,
        SearchDeliveryAddressItemViewModel>
    {
        private readonly TextView _locationText;
        private readonly TextView _labelText;

        public DeliveryAddressViewHolder(View itemView)
            : base(itemView)
        {
            _locationText = ItemView.FindViewById<TextView>(Resource.Id.locationText);
            _labelText = ItemView.FindViewById<TextView>(Resource.Id.labelText);
        }

        public override void Bind(BindingSet<SearchDeliveryAddressItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_locationText).For(v => v.TextBinding()).To(vm => vm.Address);
            // The label comes from the underlying model's Alias, while the location text uses the
            // item view model's own Address.
            bindingSet.Bind(_labelText).For(v => v.TextBinding()).To(vm => vm.Model.Alias);
        }
    }
}
