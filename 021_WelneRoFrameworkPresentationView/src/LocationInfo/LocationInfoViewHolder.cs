/*
 * Fills a location summary card from a LocationInfoViewModel. The constructor looks up the seven
 * child views once. Bind ties each view to a model property: name, address, open state, work time
 * and pickup options as text, the open state's color from IsOpen, and visibility from
 * SupportOnlineOrdering. That one flag drives two opposite visibilities, so either the pickup
 * options or the warning message is on screen, not both.
 */
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Views;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views.LocationInfo
{
    public class LocationInfoViewHolder : ViewHolderBase<View, LocationInfoViewModel>
    {
        // Constructors

        public LocationInfoViewHolder(View view) : base(view)
        {
            NameTextView = view.FindViewById<TextView>(Resource.Id.location_info_name_text_view);
            AddressTextView = view.FindViewById<TextView>(Resource.Id.location_info_address_text_view);
            OpenStateTextView = view.FindViewById<TextView>(Resource.Id.location_info_state_text_view);
            TimeTextView = view.FindViewById<TextView>(Resource.Id.location_info_time_text_view);
            PickupOptionsTextView = view.FindViewById<TextView>(Resource.Id.location_info_pickup_options_text_view);
            // A ConstraintLayout Group sets the visibility of all the views it references, so the
            // views in the warning group appear and disappear together.
            WarningMessageGroup = view.FindViewById<Group>(Resource.Id.location_info_warning_message_group);
            WarningMessageTextView = view.FindViewById<TextView>(Resource.Id.location_info_warning_message_text_view);
        }

        // Properties

        public TextView NameTextView
        {
            get;
            private set;
        }

        public TextView AddressTextView
        {
            get;
            private set;
        }

        public TextView OpenStateTextView
        {
            get;
            private set;
        }

        public TextView TimeTextView
        {
            get;
            private set;
        }

        public TextView PickupOptionsTextView
        {
            get;
            private set;
        }

        private Group WarningMessageGroup
        {
            get;
            set;
        }

        private TextView WarningMessageTextView
        {
            get;
            set;
        }

        // Methods

        public override void Bind(BindingSet<LocationInfoViewModel> bindingSet)
		{
			base.Bind(bindingSet);

            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Name);

            bindingSet.Bind(AddressTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.FullAddressText);

            bindingSet.Bind(OpenStateTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.OpenState);

            // The open-state text view gets a second binding for color, in which
            // LocationStatusColorValueConverter turns the IsOpen flag into the value set as its
            // text color.
            bindingSet.Bind(OpenStateTextView)
                .For(v => v.SetTextColorBinding())
                .To(vm => vm.IsOpen)
                .WithConversion(new LocationStatusColorValueConverter());

            bindingSet.Bind(TimeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.CurrentWorkTimeString);

            bindingSet.Bind(PickupOptionsTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DeliveryModesString);

            // VisibleGone maps true to Visible and false to Gone, so a location without online
            // ordering drops the pickup line along with its space.
            bindingSet.Bind(PickupOptionsTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.SupportOnlineOrdering)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(WarningMessageTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ErrorState);

            // The inverted converter gives the opposite result. With SupportOnlineOrdering false,
            // the pickup options are Gone and the group showing ErrorState is Visible; with it
            // true, the reverse holds.
            bindingSet.Bind(WarningMessageGroup)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.SupportOnlineOrdering)
                .WithConversion(new InvertedVisibleGoneValueConverter());
        }
    }
}
