/*
 * Shows a full-screen notice for a delivery address: OnCreate inflates the layout, fills the fixed
 * texts and image from resources and caches the close button, empty-state view and two action
 * buttons in fields. Bind then wires those cached views to AddressOutsideDeliveryAreaViewModel, so
 * it depends on OnCreate having run first. The address text and the three button clicks are the
 * only parts driven by the view model.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;

namespace WelneRo.ZalnoRel.Droid.Views.Order.Delivery
{
    /// <summary>
    /// Locked to portrait, and the theme has no action bar, so the page title is written into a
    /// TextView from the layout instead.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AddressOutsideDeliveryAreaActivity
       : BindableAppCompatActivityBase<AddressOutsideDeliveryAreaViewModel,
       DeliveryInfoParameters>
    {
        private ImageButton _closeButton;
        private EmptyStateView _emptyStateView;
        private Button _reEnterButton;
        private Button _pickUpButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The base call has to come before SetContentView and any FindViewById, which Android
            // requires for activities.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_addressoutsidedeliveryarea);
            // The title is assigned once from static resources and is not bound, so it does not
            // change while the screen is open.
            FindViewById<TextView>(Resource.Id.pageTitleText).Text = Strings.Address_Outside_Header_Text;
            _closeButton = FindViewById<ImageButton>(Resource.Id.addressOutsideClose);
            _emptyStateView = FindViewById<EmptyStateView>(Resource.Id.addressOutsideEmptyStateView);
            // The empty-state control's image, title and details views are reached through its
            // properties rather than looked up by id.
            _emptyStateView.EmptyStateImageView.SetImageDrawable(GetDrawable(Resource.Drawable.ic_footer));
            _emptyStateView.TitleTextView.Text = Strings.Address_Outside_Message_Text;
            _reEnterButton = FindViewById<Button>(Resource.Id.btnReEnter);
            _reEnterButton.Text = WelneRo.ZalnoRel.Common.Resources.Strings.Address_Outside_ReEnter_Button;
            _pickUpButton = FindViewById<Button>(Resource.Id.btnPickUp);
            _pickUpButton.Text = Strings.Address_Outside_PickUp_Button;
        }

        public override void Bind(BindingSet<AddressOutsideDeliveryAreaViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_closeButton).For(v => v.ClickBinding()).To(vm => vm.CloseCommand);
            // Only the details line of the empty-state view tracks the view model, showing its
            // Address value.
            bindingSet.Bind(_emptyStateView.DetailsTextView).For(v => v.TextBinding()).To(vm => vm.Address);
            bindingSet.Bind(_reEnterButton).For(v => v.ClickBinding()).To(vm => vm.ReEnterAddressCommand);
            bindingSet.Bind(_pickUpButton).For(v => v.ClickBinding()).To(vm => vm.PickUpOrderCommand);
        }
    }
}
