/*
 * Binds the delivery-from card of the location settings confirmation screen. The constructor looks
 * up four text views in the given item view once, and Bind wires them to the view model. The
 * open-status view is driven by two properties at once: one sets its text and the other its color.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
    public class DeliveryFromViewHolder : WelneRo.Framework.Views.ViewHolderBase<View, LocationSettingsConfirmationDeliveryFromViewModel>
    {
        public DeliveryFromViewHolder(View view) : base(view)
        {
            // These IDs must exist in the inflated layout, because FindViewById returns null when
            // an ID is missing and the later bindings would then target a null view.
            TitleTextView = view.FindViewById<TextView>(Presentation.Resource.Id.location_confirmation_delivery_from_title_text_view);
            DescriptionTextView = view.FindViewById<TextView>(Presentation.Resource.Id.location_confirmation_delivery_from_description_text_view);
            OpenStatusTextView = view.FindViewById<TextView>(Presentation.Resource.Id.location_confirmation_delivery_from_status_text_view);
            TimeTextView = view.FindViewById<TextView>(Presentation.Resource.Id.location_confirmation_delivery_from_time_text_view);
        }

        private TextView TitleTextView { get; }
        private TextView DescriptionTextView { get; }
        private TextView OpenStatusTextView { get; }
        private TextView TimeTextView { get; }

        public override void Bind(BindingSet<LocationSettingsConfirmationDeliveryFromViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Header);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            bindingSet.Bind(OpenStatusTextView).For(v => v.TextBinding()).To(vm => vm.OpenState);
            // This binds the same view as the previous line: OpenState supplies the words, while
            // OpenStatus is turned into a text color by LocationStatusColorValueConverter.
            bindingSet.Bind(OpenStatusTextView).For(v => v.SetTextColorBinding()).To(vm => vm.OpenStatus).WithConversion<LocationStatusColorValueConverter>();
            bindingSet.Bind(TimeTextView).For(v => v.TextBinding()).To(vm => vm.OpenTime);
        }
    }
}
