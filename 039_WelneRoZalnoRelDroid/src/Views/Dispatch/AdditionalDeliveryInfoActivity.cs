/*
 * Shows an address with editable apartment, floor and company fields for a delivery, plus an
 * option to save the address under a label, and hands all navigation to the view model. OnCreate
 * inflates the layout and caches the views in fields. Bind then connects those fields to
 * AdditionalDeliveryInfoViewModel, so the fields must be set before the bindings are built. Text
 * inputs are bound both ways and the address is display-only. The save-address checkbox drives
 * both the view model flag and the visibility of the label input. Back and up navigation both run
 * the view model's back command instead of closing the activity directly.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Common.Resources;
using Android.Text;

namespace WelneRo.ZalnoRel.Droid.Views.Dispatch
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", 
            ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdditionalDeliveryInfoActivity : BindableAppCompatActivityBase<AdditionalDeliveryInfoViewModel, DeliveryInfoParameters>
    {
        private TextView _addressText;
        private TextInputEditText _apartmentInput;
        private TextInputEditText _companyNameInput;
        private CheckBox _saveAddressCheckBox;
        private TextInputLayout _labelLayout;
        private TextInputEditText _labelInput;
        private Button _proceedButton;
        private TextInputEditText _floorInput;
        /// <summary>
        /// Wraps the checkbox row. It is visible only while the view model reports
        /// IsSaveButtonAvailable, whether or not the box is checked.
        /// </summary>
        private View _saveAddressContainer;
        /// <summary>
        /// Built over the root FrameLayout in OnCreate and toggled by the view model's loading
        /// flag.
        /// </summary>
        private LoadingLayoutView _loadingView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_additional_delivery_info);

            // The header and checkbox captions come from shared string resources rather than the
            // layout, and are set once here without a binding.
            FindViewById<TextView>(Resource.Id.additionalDeliveryInfoTextView).Text = Strings.Additional_Delivery_Info_Header_Text;
            _addressText = FindViewById<TextView>(Resource.Id.addressTextView);
            _apartmentInput = FindViewById<TextInputEditText>(Resource.Id.addressInput);
            _floorInput = FindViewById<TextInputEditText>(Resource.Id.floorInput);
            _companyNameInput = FindViewById<TextInputEditText>(Resource.Id.companyNameInput);
            FindViewById<TextView>(Resource.Id.saveAddressTextView).Text = Strings.Additional_Delivery_Info_Save_Address_Text;
            _saveAddressCheckBox = FindViewById<CheckBox>(Resource.Id.saveAddressCheckBox);
            _saveAddressContainer = FindViewById<View>(Resource.Id.saveAddressContainer);
            _labelLayout = FindViewById<TextInputLayout>(Resource.Id.labelLayout);
            _labelInput = FindViewById<TextInputEditText>(Resource.Id.labelInput);
            _proceedButton = FindViewById<Button>(Resource.Id.proceedButton);
            _proceedButton.Text = Strings.Additional_Delivery_Info_Proceed_Button;
            var root = FindViewById<FrameLayout>(Resource.Id.root);
            // Needs the root container, so it can only be created after SetContentView has
            // inflated the layout.
            _loadingView = new LoadingLayoutView(root);
            // AdjustResize lets the window shrink when the keyboard opens, which keeps the lower
            // inputs and the proceed button reachable.
            Window.SetSoftInputMode(SoftInput.AdjustResize);

            this.AdjustToolbar(Resource.Id.toolbar);
        }

        /// <summary>
        /// Returning true marks the up action as handled; whether the screen is left is up to the
        /// command.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();

            return true;
        }

        /// <summary>
        /// Base is not called, so the system back key never finishes the activity by itself. If
        /// NavigateBackCommand is null, the press is ignored.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBackCommand?.Execute();
        }

        public override void Bind(BindingSet<AdditionalDeliveryInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(_loadingView, ItemReferenceType.INSTANCE)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            
            // Text-and-text-changed bindings push typed text back to the view model as well as
            // showing its value.
            bindingSet
                .Bind(_apartmentInput, ItemReferenceType.INSTANCE)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Apartment);
            
            bindingSet
                .Bind(_addressText, ItemReferenceType.INSTANCE)
                .For(v => v.TextBinding())
                .To(vm => vm.Address);
            
            bindingSet
                .Bind(_companyNameInput, ItemReferenceType.INSTANCE)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.CompanyName);
            
            bindingSet
                .Bind(_floorInput, ItemReferenceType.INSTANCE)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Floor);
            
            // This binding is two-way. Ticking the box sets IsNeedToSaveAddress to true, which
            // through the next binding turns the label layout from gone to visible; unticking
            // hides it again.
            bindingSet
                .Bind(_saveAddressCheckBox, ItemReferenceType.INSTANCE)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.IsNeedToSaveAddress);
            
            bindingSet
                .Bind(_labelLayout, ItemReferenceType.INSTANCE)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNeedToSaveAddress)
                .WithConversion<VisibleGoneValueConverter>();
            
            bindingSet
                .Bind(_labelInput, ItemReferenceType.INSTANCE)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.SavedAddressName);
            
            bindingSet
                .Bind(_proceedButton, ItemReferenceType.INSTANCE)
                .For(v => v.ClickBinding())
                .To(vm => vm.ProceedCommand);
            
            bindingSet
                .Bind(_saveAddressContainer, ItemReferenceType.INSTANCE)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsSaveButtonAvailable)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
