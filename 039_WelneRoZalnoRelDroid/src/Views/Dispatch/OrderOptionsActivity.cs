/*
 * Lets the user choose between pick-up and delivery for an order. OnCreate inflates the layout and
 * fills the banner, both button labels and the description from the shared Strings resources. Bind
 * then routes the two button clicks to PickUpCommand and DeliveryCommand, and the toolbar's up
 * action runs BackCommand.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Dispatch
{
	[Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OrderOptionsActivity : BindableAppCompatActivityBase<OrderOptionsViewModel>
    {
        private Button _pickUpButton;
        private Button _deliveryButton;
        private TextView _descriptionText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.activity_dispatch_order_options);
            var bannerText = FindViewById<TextView>(Resource.Id.deliveryAdsBannerViewText);
            // The texts are set from Strings in code instead of layout resources, so they follow
            // whatever that resource class returns.
            bannerText.Text = Strings.Order_Type_Selection_Header_Text;
            _pickUpButton = FindViewById<Button>(Resource.Id.pickUpOrderButton);
            _pickUpButton.Text = Strings.Order_Type_Selection_PickUp_Button;
            _deliveryButton = FindViewById<Button>(Resource.Id.deliveryOrderButton);
            _deliveryButton.Text = Strings.Order_Type_Selection_Delivery_Button;
            _descriptionText = FindViewById<TextView>(Resource.Id.deliveryDescriptionText);
            _descriptionText.Text = Strings.Order_Type_Selection_Description_Text;
            Window.SetSoftInputMode(SoftInput.AdjustPan);

            this.AdjustToolbar(Resource.Id.toolbar);
        }

        /// <summary>
        /// Returns true even when BackCommand is null, so the up press is always handled here.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }

        public override void Bind(BindingSet<OrderOptionsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Only the clicks are bound; button texts are fixed in OnCreate and do not change with
            // the view model.
            bindingSet.Bind(_pickUpButton).For(v => v.ClickBinding()).To(vm => vm.PickUpCommand);
            bindingSet.Bind(_deliveryButton).For(v => v.ClickBinding()).To(vm => vm.DeliveryCommand);
        }
    }
}
