/*
 * Builds a credit-card entry dialog and connects its fields to AddCreditCardViewModel. NewInstance
 * packs the parameters into the fragment's arguments. OnCreateDialog creates the bottom overlay
 * dialog, looks up every input, and sets up character limits and formatting watchers. Bind then
 * wires each input two ways to a view-model property, each input layout's error to a validation
 * message, and the two buttons to commands. Bind reads the view fields, so it depends on
 * OnCreateDialog having assigned them first.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using Android.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.CreditCard;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.CreditCard
{
    public class AddCreditCardDialogFragment : BindableDialogFragmentBase<AddCreditCardViewModel, AddCreditCardParameters>
    {
        /// <summary>
        /// Tag string under which the dialog is shown and looked up.
        /// </summary>
        public const string DialogFragmentTag = "AddCreditCardDialog";

        private EditText _fullNameEditText;
        private Google.Android.Material.TextField.TextInputLayout _fullNameTextInputLayout;
        private EditText _cardNumberEditText;
        private Google.Android.Material.TextField.TextInputLayout _cardNumberTextInputLayout;
        private SecureToggleEditText _securityCodeSecureEditText;
        private EditText _expirationDateEditText;
        private Google.Android.Material.TextField.TextInputLayout _expirationDateTextInputLayout;
        private EditText _zipCodeEditText;
        private Google.Android.Material.TextField.TextInputLayout _zipCodeTextInputLayout;
        private CheckBox _shouldSaveCheckBox;
        private RelativeLayout _shouldSaveLayout;
        private TextView _shouldSaveTitleTextView;
        private Button _cardAcceptButton;
        private ImageButton _closeButton;

        /// <summary>
        /// Parameters go into the fragment's Arguments bundle rather than a constructor, so Android
        /// can restore them when it recreates the fragment.
        /// </summary>
        public static AddCreditCardDialogFragment NewInstance(AddCreditCardParameters parameters)
        {
            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            var fragment = new AddCreditCardDialogFragment();
            fragment.Arguments = bundle;

            return fragment;
        }

        /// <summary>
        /// Every view field is assigned here from the overlay dialog's layout, and Bind
        /// dereferences them, so this must run before binding; a missing view id would leave a
        /// field null and fail in Bind.
        /// </summary>
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var bottomOverlayDialog = new AddCreditCardBottomOverlayDialog(Activity);

            _fullNameEditText = bottomOverlayDialog.FindViewById<EditText>(Resource.Id.full_name_edit_text);
            _fullNameTextInputLayout = bottomOverlayDialog.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.full_name_text_input_layout);

            _cardNumberEditText = bottomOverlayDialog.FindViewById<EditText>(Resource.Id.card_number_edit_text);
            // The key listener accepts only digits and the space character, so the spaces the
            // formatting watcher inserts can be typed or kept.
            _cardNumberEditText.KeyListener = DigitsKeyListener.GetInstance(string.Format("0123456789{0}", ' '));
            _cardNumberEditText.AddTextChangedListener(new CardNumberFormatTextWatcher(' ', 4, 4));
            _cardNumberTextInputLayout = bottomOverlayDialog.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.card_number_text_input_layout);

            // The length cap of 23 counts the separator spaces as well as the digits.
            _cardNumberEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(23) });

            _securityCodeSecureEditText = bottomOverlayDialog.FindViewById<SecureToggleEditText>(Resource.Id.security_code_secure_edit_text);

            _expirationDateEditText = bottomOverlayDialog.FindViewById<EditText>(Resource.Id.expiration_date_edit_text);
            // Digits plus the slash are the only accepted characters for the expiry field.
            _expirationDateEditText.KeyListener = DigitsKeyListener.GetInstance(string.Format("0123456789{0}", '/'));
            _expirationDateEditText.AddTextChangedListener(new ExpirationDateTextWatcher());
            _expirationDateTextInputLayout = bottomOverlayDialog.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.expiration_date_text_input_layout);

            _zipCodeEditText = bottomOverlayDialog.FindViewById<EditText>(Resource.Id.zip_code_edit_text);
            _zipCodeTextInputLayout = bottomOverlayDialog.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.zip_code_text_input_layout);

            _shouldSaveLayout = bottomOverlayDialog.FindViewById<RelativeLayout>(Resource.Id.should_save_relative_layout);
            _shouldSaveCheckBox = bottomOverlayDialog.FindViewById<CheckBox>(Resource.Id.should_save_chk);
            _shouldSaveTitleTextView = bottomOverlayDialog.FindViewById<TextView>(Resource.Id.should_save_title);

            _cardAcceptButton = bottomOverlayDialog.FindViewById<Button>(Resource.Id.card_accept_button);
            // The close button comes from the overlay dialog itself rather than a view lookup.
            _closeButton = bottomOverlayDialog.CloseButton;

            return bottomOverlayDialog;
        }

        /// <summary>
        /// The base bindings are applied first, then each field gets a two-way text binding plus an
        /// error binding to its matching validation message.
        /// </summary>
        public override void Bind(BindingSet<AddCreditCardViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_fullNameEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To<string>(vm => vm.FullName);

            bindingSet.Bind(_fullNameTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.FullNameValidationMessage);

            bindingSet.Bind(_cardNumberEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.CardNumber);

            bindingSet.Bind(_cardNumberTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.CardNumberValidationMessage);

            // The security code control wraps an inner EditText, so text binds to that inner field
            // while the error binds to the wrapping control.
            bindingSet.Bind(_securityCodeSecureEditText.EditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.SecurityCode);

            bindingSet.Bind(_securityCodeSecureEditText)
                .For(v => v.ErrorBinding())
                .To(vm => vm.SecurityCodeValidationMessage);

            bindingSet.Bind(_expirationDateEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.ExpirationDate);

            bindingSet.Bind(_expirationDateTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.ExpirationDateValidationMessage);

            bindingSet.Bind(_zipCodeEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.ZipCode);

            bindingSet.Bind(_zipCodeTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.ZipCodeValidationMessage);

            // The save-card row's visibility follows IsGuest through
            // InvertVisibleGoneValueConverter rather than being bound directly.
            bindingSet.Bind(_shouldSaveLayout)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<InvertVisibleGoneValueConverter>();

            bindingSet.Bind(_shouldSaveCheckBox)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.ShouldSaveCard);

            // Accept and close do no work here; each click only triggers the bound view-model
            // command.
            bindingSet.Bind(_cardAcceptButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ApplyCardCommand);

            bindingSet.Bind(_closeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateBackCommand);
        }
    }
}
