/*
 * Binds a location settings view to a LocationSettingsViewModel, showing the order type, a full
 * location description, the open state, the opening time and an info button. The constructor looks
 * up the child views once. Bind then ties each view to a view model property, and ties the info
 * button's clickable flag, click command and visibility to separate properties.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using static WelneRo.Framework.Presentation.Resource;
using WelneRo.Framework.Views;
using static WelneRo.Framework.Presentation.Views.GenericBindingExtensions;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettings
{
    public class LocationSettingsViewHolder : ViewHolderBase<View, LocationSettingsViewModel>
    {
        public LocationSettingsViewHolder(View view) : base(view)
        {
            // FindViewById returns null when an id is absent from the inflated layout, so the view
            // given to this holder must contain all five ids.
            OrderTypeDescriptionTextView = view.FindViewById<TextView>(Id.location_settings_order_type_description_text_view);
            LocationDescriptionTextView = view.FindViewById<TextView>(Id.location_settings_location_description_text_view);
            StatusTextView = view.FindViewById<TextView>(Id.location_settings_status_text_view);
            TimeTextView = view.FindViewById<TextView>(Id.location_settings_time_text_view);
            InfoImageButton = view.FindViewById<ImageButton>(Id.location_settings_info_image_button);
        }

        public TextView OrderTypeDescriptionTextView { get; private set; }

        public TextView LocationDescriptionTextView { get; private set; }

        public TextView StatusTextView { get; private set; }

        public TextView TimeTextView { get; private set; }

        public ImageButton InfoImageButton { get; private set; }

        public override void Bind(BindingSet<LocationSettingsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(OrderTypeDescriptionTextView).For(v => v.TextBinding()).To(vm => vm.OrderDescription);
            bindingSet.Bind(LocationDescriptionTextView).For(v => v.TextBinding()).To(vm => vm.LocationDescriptionFull);
            bindingSet.Bind(StatusTextView).For(v => v.TextBinding()).To(vm => vm.OpenState);
            bindingSet.Bind(StatusTextView).For(v => v.GenericOneWayBinding<TextView, bool>((openStatus, isOpen) =>
            {
            })).To(vm => vm.OpenStatus);
            bindingSet.Bind(TimeTextView).For(v => v.TextBinding()).To(vm => vm.OpenTime);
            // The button's Clickable flag follows IsFullInfoCompleted, so it changes whenever that
            // property changes, not only once.
            bindingSet.Bind(InfoImageButton).For(v => v.GenericOneWayBinding<ImageButton, bool>((imageButton, clickable) =>
             {
                 imageButton.Clickable = clickable;
             })).To(vm => vm.IsFullInfoCompleted);
            bindingSet.Bind(InfoImageButton).For(v => v.ClickBinding()).To(vm => vm.ShowInfoCommand);

            // IsConfirmLocation passes through InvertedVisibleGoneValueConverter before it sets
            // visibility. The button is therefore driven by the inverse of the flag and is hidden
            // by collapsing to Gone rather than to Invisible.
            bindingSet.Bind(InfoImageButton).For(v => v.VisibilityBinding()).To(vm => vm.IsConfirmLocation).WithConversion<InvertedVisibleGoneValueConverter>();
        }
    }
}
