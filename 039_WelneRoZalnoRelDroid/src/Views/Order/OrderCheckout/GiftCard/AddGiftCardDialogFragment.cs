/*
 * Dialog fragment where the user enters a gift card number and PIN in a bottom overlay, bound to
 * AddGiftCardViewModel. NewInstance stores the parameters in the fragment arguments.
 * OnCreateDialog builds the overlay and caches its child views in fields. Bind then wires those
 * fields to view model properties and commands, so the views must be looked up before binding
 * runs, or the bindings would target null fields.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Views.TextInput;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.GiftCard;
using Google.Android.Material.TextField;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.GiftCard
{
    public class AddGiftCardDialogFragment : BindableDialogFragmentBase<AddGiftCardViewModel, AddGiftCardParameters>
    {
        /// <summary>
        /// Tag under which callers can show and find this fragment.
        /// </summary>
        public const string DialogFragmentTag = "AddGiftCardDialog";

        private TextInputLayout _cardNumberTextInputLayout;
        private EditText _cardNumberEditText;
        private SecureToggleEditText _pinCodeSecureEditText;
        private ViewGroup _saveOptionsContainer;
        private CheckBox _shouldSaveCheckBox;
        private ViewGroup _errorMessageContainer;
        private TextView _errorMessageTextView;
        private Button _acceptButton;
        private ImageButton _closeButton;
        private LoadingLayoutView _loadingView;

        /// <summary>
        /// The parameters go into the Arguments bundle rather than a constructor, because Android
        /// recreates fragments through the default constructor and restores only the arguments.
        /// </summary>
        public static AddGiftCardDialogFragment NewInstance(AddGiftCardParameters parameters)
        {
            var args = new Bundle();
            args.PutParameters(parameters);

            return new AddGiftCardDialogFragment { Arguments = args };
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Every view below is taken from this overlay dialog, not from a fragment view
            // hierarchy.
            var overlayDialog = new AddGiftCardBottomOverlayDialog(Activity);

            _cardNumberTextInputLayout = overlayDialog.FindViewById<TextInputLayout>(Resource.Id.cardNumber_til);
            _cardNumberEditText = overlayDialog.FindViewById<EditText>(Resource.Id.cardNumber_et);
            // The interpolation yields "0123456789 ", so typing is limited to digits and the space
            // character, which leaves room for space separators in the number.
            _cardNumberEditText.KeyListener = DigitsKeyListener.GetInstance($"0123456789{' '}");
            _pinCodeSecureEditText = overlayDialog.FindViewById<SecureToggleEditText>(Resource.Id.pinCode_et);
            // The PIN is capped at 6 characters. Input that would go past six is cut off by the
            // filter.
            _pinCodeSecureEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(6) });
            _saveOptionsContainer = overlayDialog.FindViewById<ViewGroup>(Resource.Id.saveOptionContainer);
            _shouldSaveCheckBox = overlayDialog.FindViewById<CheckBox>(Resource.Id.saveCheck_cb);
            _errorMessageContainer = overlayDialog.FindViewById<ViewGroup>(Resource.Id.errorMessage_con);
            _errorMessageTextView = overlayDialog.FindViewById<TextView>(Resource.Id.errorMessage_tv);
            _acceptButton = overlayDialog.FindViewById<Button>(Resource.Id.accept_b);
            // The close button comes from the overlay itself, which already subscribes it to
            // cancel the dialog.
            _closeButton = overlayDialog.CloseButton;
            var itemsView = overlayDialog.FindViewById<View>(Resource.Id.items_ll);
            // The loading wrapper covers the items container, so the loading state applies to the
            // whole input area.
            _loadingView = new LoadingLayoutView(itemsView);

            return overlayDialog;
        }
        public override void Bind(BindingSet<AddGiftCardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Loading state follows the activity indicator of the view model, for example while
            // the card is being applied.
            bindingSet.Bind<LoadingLayoutView>(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            // Text is bound both ways, so typed digits reach CardNumber and changes from the view
            // model appear in the field.
            bindingSet.Bind(_cardNumberEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.CardNumber);

            // The mask, its converter and the maximum length all come from the view model and are
            // applied to the same field.
            bindingSet.Bind(_cardNumberEditText)
                .For<EditText, InputMask>(v => v.AddMaskBinding())
                .To(vm => vm.CardNumberMask)
                .WithConversion<InputMaskValueConverter>();

            bindingSet.Bind(_cardNumberEditText)
                .For(v => v.SetMaxLengthBinding())
                .To(vm => vm.CardNumberMaxLength);

            // The validation message is shown on the surrounding input layout, not on the edit
            // text.
            bindingSet.Bind(_cardNumberTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.CardNumberValidationMessage);

            // Text binds to the inner edit text of the secure control, while the error below binds
            // to the control itself.
            bindingSet.Bind(_pinCodeSecureEditText.EditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.PinCode);

            bindingSet.Bind(_pinCodeSecureEditText)
                .For(v => v.ErrorBinding())
                .To(vm => vm.PinCodeValidationMessage);

            // Visibility of the save option follows IsGuest through an inverting converter.
            bindingSet.Bind(_saveOptionsContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion(new ValueConverters.InvertVisibleGoneValueConverter());

            bindingSet.Bind(_shouldSaveCheckBox)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.ShouldSaveCard);

            bindingSet.Bind(_errorMessageTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.ErrorMessage);

            // The error container's visibility is derived from the same ErrorMessage string that
            // fills the text view.
            bindingSet.Bind(_errorMessageContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ErrorMessage)
                .WithConversion(new ValueConverters.StringToInvisibleValueConverter());

            bindingSet.Bind(_acceptButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ApplyGiftCardCommand);

            // This command binding sits alongside the overlay's own subscription on the same
            // button, which cancels the dialog.
            bindingSet.Bind(_closeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateBackCommand);

        }
    }
}
