/*
 * Hosts DeliveryDetailsViewModel as an activity. OnCreate applies the theme, inflates the layout
 * and keeps each view in a property. Bind then connects those properties to the view model's
 * address text, item view models, checkbox state and commands. The four text inputs share one
 * holder type, each bound to its own item view model, so their content and state live in the view
 * model rather than in the views.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails
{
    /// <summary>
    /// The chosen delivery address with its extra details (apartment, floor, building, a name for
    /// the address) and whether to keep it; continue hands the address on in the location flow.
    /// </summary>
    [Theme(Desired = "General")]
    [Activity]
    public class DeliveryDetailsActivity : BindableAppCompatActivityBase<DeliveryDetailsViewModel, DeliveryDetailsParameters>
    {
        private TextView AddressTextView { get; set; }

        private FrameworkTextInputLayoutViewHolder ApartmentViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder FloorViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder BuildingNameViewHolder { get; set; }

        private FrameworkTextInputLayoutViewHolder AddressNameViewHolder { get; set; }

        private CheckBox SaveAddressCheckBox { get; set; }

        private Button ContinueButton { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme has to be set before SetContentView so the inflated views pick it up; when
            // ThemeManager finds none, the activity keeps the theme it already has.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                SetTheme(theme);
            }

            SetContentView(Resource.Layout.activity_delivery_details);
            // It is given an id from the layout just set, so it must follow SetContentView.
            this.AdjustToolbar(Resource.Id.delivery_details_toolbar);

            AddressTextView = FindViewById<TextView>(Resource.Id.delivery_details_address_text_view).NotNull();
            // Each text input layout is wrapped in a FrameworkTextInputLayoutViewHolder, which
            // Bind later hands an item view model.
            ApartmentViewHolder = new FrameworkTextInputLayoutViewHolder(FindViewById<FrameworkTextInputLayout>(Resource.Id.delivery_details_apartment_text_input_layout).NotNull());
            FloorViewHolder = new FrameworkTextInputLayoutViewHolder(FindViewById<FrameworkTextInputLayout>(Resource.Id.delivery_details_floor_text_input_layout).NotNull());
            BuildingNameViewHolder = new FrameworkTextInputLayoutViewHolder(FindViewById<FrameworkTextInputLayout>(Resource.Id.delivery_details_building_name_text_input_layout).NotNull());
            AddressNameViewHolder = new FrameworkTextInputLayoutViewHolder(FindViewById<FrameworkTextInputLayout>(Resource.Id.delivery_details_address_name_text_input_layout).NotNull());
            SaveAddressCheckBox = FindViewById<CheckBox>(Resource.Id.delivery_details_save_address_check_box).NotNull();
            ContinueButton = FindViewById<Button>(Resource.Id.delivery_details_continue_button).NotNull();
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.delivery_details_activity_indicator_view).NotNull());
        }

        public override void Bind(BindingSet<DeliveryDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The toolbar's Home item runs NavigateBackCommand, so going up is decided by the view
            // model.
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(AddressTextView).For(v => v.TextBinding()).To(vm => vm.DeliveryAddressFullText);

            bindingSet.Bind(ApartmentViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ApartmentItemViewModel);
            bindingSet.Bind(FloorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FloorItemViewModel);
            bindingSet.Bind(BuildingNameViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.BuildingNameItemViewModel);
            bindingSet.Bind(AddressNameViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.AppearAddressNameItemViewModel);

            // TwoWay keeps ShouldSaveAddress and the checkbox in step in both directions, so the
            // user's choice reaches the view model.
            bindingSet.Bind(SaveAddressCheckBox).For(v => v.CheckedAndCheckedChangeBinding()).To(vm => vm.ShouldSaveAddress).TwoWay();

            // Continue only forwards the click; saving and moving on belong to ContinueCommand.
            bindingSet.Bind(ContinueButton).For(v => v.ClickBinding()).To(vm => vm.ContinueCommand);

            // The indicator's state comes entirely from ActivityIndicatorViewModel.
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
