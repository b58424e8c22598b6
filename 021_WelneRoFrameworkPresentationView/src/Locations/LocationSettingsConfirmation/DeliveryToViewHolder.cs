/*
 * Binds the delivery-to card of the location settings confirmation screen. It looks up its title
 * and description text views once in the constructor and binds their text to TitleText and
 * DescriptionText.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
    public class DeliveryToViewHolder : WelneRo.Framework.Views.ViewHolderBase<View, LocationSettingsConfirmationDeliveryToViewModel>
    {
        public DeliveryToViewHolder(View view) : base(view)
        {
            TitleTextView = view.FindViewById<TextView>(Presentation.Resource.Id.location_confirmation_delivery_to_title_text_view);
            DescriptionTextView = view.FindViewById<TextView>(Presentation.Resource.Id.location_confirmation_delivery_to_description_text_view);
        }

        private TextView TitleTextView { get; }
        private TextView DescriptionTextView { get; }

        public override void Bind(BindingSet<LocationSettingsConfirmationDeliveryToViewModel> bindingSet)
        {
            // The base is called first so whatever it sets up is in place before the two text
            // bindings are added.
            base.Bind(bindingSet);
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.TitleText);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.DescriptionText);
        }
    }
}
