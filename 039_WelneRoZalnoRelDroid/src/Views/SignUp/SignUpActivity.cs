/*
 * Runs the sign-up screen, linking its input fields, checkboxes and button to a SignUpViewModel.
 * OnCreate inflates the layout, stores view references in fields and sets up input limits. Bind
 * later connects those fields to view-model properties and commands, so every field it uses must
 * already be assigned by OnCreate. The birth date follows a loop: a click opens a tagged picker
 * fragment, and the fragment reports back through OnPickerDateSet. That method raises
 * PickerDateSet, which the activity itself handles by writing ViewModel.Birthdate. The date text
 * binding then shows the new value.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;
using Google.Android.Material.TextField;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.Views.Shared.TextWatchers;
using FlexiMvvm;
using WelneRo.ZalnoRel.Presentation.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.SignUp;

namespace WelneRo.ZalnoRel.Droid.Views.SignUp
{
    /// <summary>
    /// The theme has no action bar, so OnCreate sets up the toolbar from the layout instead.
    /// OnSupportNavigateUp handles that toolbar's up arrow.
    /// </summary>
    [Activity(
        Theme = "@style/AppTheme.NoActionBar",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SignUpActivity
        : BindableAppCompatActivityBase<SignUpViewModel, SignUpParameters>
        , IFrameworkDatePickerHost
        , IFrameworkDatePickerListener
    {
        /// <summary>
        /// The same tag is used to show the picker and to filter PickerDateSet events. Only results
        /// from this picker reach Birthdate.
        /// </summary>
        private const string DateOfBirthDatePickerTag = "SignUpDateOfBirthPicker";

        // Controls
        private TextView _signUpHeaderTextView = null!;
        private TextView _signUpSocialExplanationHeaderTextView = null!;

        // Text input layouts
        private TextInputLayout _firstNameTextInputLayout = null!;
        private TextInputLayout _lastNameTextInputLayout = null!;
        private TextInputLayout _phoneTextInputLayout = null!;
        private TextInputLayout _emailTextInputLayout = null!;
        private TextInputLayout _passwordTextInputLayout = null!;
        private TextInputLayout _confirmPasswordTextInputLayout = null!;
        private TextInputLayout _datePickerTextInputLayout = null!;

        // Text input edit texts
        private TextInputEditText _firstNameTextInputEditText = null!;
        private TextInputEditText _lastNameTextInputEditText = null!;
        private TextInputEditText _phoneTextInputEditText = null!;
        private TextInputEditText _emailTextInputEditText = null!;
        private TextInputEditText _passwordTextInputEditText = null!;
        private TextInputEditText _confirmPasswordTextInputEditText = null!;
        private TextInputEditText _datePickerTextInputEditText = null!;

        private CheckBox _smsNotificationsCheckbox = null!;
        private CheckBox _emailNotificationsCheckbox = null!;
        private CheckBox _acceptTermsCheckbox = null!;
        private TextView _acceptTermsLinkTextView = null!;
        private TextView _acceptTermsErrorTextView = null!;
        private ImageView _acceptTermsErrorImageView = null!;

        private LoadingAwareButton _signUpButton = null!;
        private ViewGroup _inputsContainer = null!;

        /// <summary>
        /// Raised by OnPickerDateSet. The activity subscribes to its own event in OnCreate, and the
        /// handler checks the tag before using the date.
        /// </summary>
        public event EventHandler<FrameworkPickerDateSetEventArgs>? PickerDateSet;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // In production builds the secure window flag keeps the screen out of screenshots and
            // non-secure displays. Window can be null, hence the null-conditional call.
            if (WelneRoApplicationInfo.Instance.IsProduction)
            {
                Window?.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            }

            SetContentView(Resource.Layout.SignUpActivity);
            this.AdjustToolbar(Resource.Id.signUpToolbar);

            // Obtain controls references
            _signUpHeaderTextView = FindViewById<TextView>(Resource.Id.signUpHeaderTextView);
            _signUpSocialExplanationHeaderTextView = FindViewById<TextView>(Resource.Id.signUpSocialExplanationHeaderTextView);
            _firstNameTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.signUpFirstNameTextInputLayout);
            _lastNameTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.signUpLastNameTextInputLayout);
            _phoneTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.signUpPhoneTextInputLayout);
            _emailTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.signUpEmailTextInputLayout);
            _passwordTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.signUpPasswordTextInputLayout);
            _confirmPasswordTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.signUpConfirmPasswordTextInputLayout);
            _firstNameTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.signUpFirstNameEditText);
            _lastNameTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.signUpLastNameEditText);
            _phoneTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.signUpPhoneEditText);
            // SetFilters replaces the field's filter list, capping first and last name at 30
            // characters and phone at 12. Longer typed or pasted text is cut to the cap.
            _firstNameTextInputEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(30) });
            _lastNameTextInputEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(30) });
            _phoneTextInputEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(12) });
            // The phone watcher is added on top of the 12-character filter, so both act on the
            // same field.
            _phoneTextInputEditText.AddTextChangedListener(new PhoneNumberTextWatcher());
            _emailTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.signUpEmailEditText);
            // AdjustInputTypePassword returns the edit text it was called on, which lets the
            // lookup and the adjustment share one assignment.
            _passwordTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.signUpPasswordEditText)
                .AdjustInputTypePassword();
            _confirmPasswordTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.signUpConfirmPasswordEditText)
                .AdjustInputTypePassword();
            _signUpButton = FindViewById<LoadingAwareButton>(Resource.Id.signUpButton);
            _signUpButton.Button.Text = Strings.SignUp_Button_SignUp;
            _datePickerTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.datePickerContainerTextInputLayout);
            _datePickerTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.datePickerContainerEditText);
            // The birth date is chosen through the picker dialog that OnDateClick opens, not typed
            // in.
            _datePickerTextInputEditText.ClickWeakSubscribe(OnDateClick);
            _smsNotificationsCheckbox = FindViewById<CheckBox>(Resource.Id.signUpSmsNotificationsCheckbox);
            _emailNotificationsCheckbox = FindViewById<CheckBox>(Resource.Id.signUpEmailNotificationsCheckbox);
            _acceptTermsCheckbox = FindViewById<CheckBox>(Resource.Id.signUpAcceptTermsCheckbox);
            _acceptTermsLinkTextView = FindViewById<TextView>(Resource.Id.signUpAcceptTermsLinkTextView);
            _acceptTermsErrorTextView = FindViewById<TextView>(Resource.Id.signUpAcceptTermsErrorTextView);
            _acceptTermsErrorImageView = FindViewById<ImageView>(Resource.Id.signUpAcceptTermsErrorImageView);

            _inputsContainer = FindViewById<ViewGroup>(Resource.Id.signUpDataContainer);

            // Completes the picker loop: OnPickerDateSet raises PickerDateSet, and this handler
            // then writes the chosen date to the view model.
            this.PickerDateSetWeakSubscribe(DateOfBirth_DatePickerDateSet);
        }

        /// <summary>
        /// The base dispatch runs first so the touched view still gets the event. Only then is the
        /// keyboard hidden if the touch fell outside an edit text. The base result is returned
        /// unchanged.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            var ret = base.DispatchTouchEvent(ev);
            this.HideKeyboardIfTouchOutsideEditText(ev);
            return ret;
        }

        public override void Bind(BindingSet<SignUpViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // One IsLoading flag drives two things: the button's loading state here, and the
            // inputs container's enabled state below. While a request runs, the button shows
            // loading and the inputs are locked.
            bindingSet
                .Bind(_signUpButton)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet
                .Bind(_firstNameTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.FirstName);

            bindingSet
                .Bind(_lastNameTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.LastName);

            bindingSet
                .Bind(_phoneTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Phone);

            bindingSet
                .Bind(_emailTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Email);

            bindingSet
                .Bind(_passwordTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Password);

            bindingSet
                .Bind(_confirmPasswordTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.ConfirmPassword);

            // Birthdate is a nullable date shown as text through DateTimeToStringConverter. A date
            // set from the picker reaches this field through this binding.
            bindingSet
                .Bind(_datePickerTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Birthdate)
                .WithConversion<DateTimeToStringConverter>();

            // The helper text and the error text further down both appear on the same date layout,
            // from separate view-model properties.
            bindingSet
                .Bind(_datePickerTextInputLayout)
                .For(v => v.HelperTextBinding())
                .To(vm => vm.BirthdayHelperText);

            bindingSet
                .Bind(_smsNotificationsCheckbox)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.IsEnableSmsNotifications);

            bindingSet
                .Bind(_emailNotificationsCheckbox)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.IsEnableEmailNotifications);

            bindingSet
                .Bind(_acceptTermsCheckbox)
                .For(v => v.CheckedAndCheckedChangeBinding())
                .To(vm => vm.AcceptTermsAndConditions);

            bindingSet
                .Bind(_acceptTermsLinkTextView)
                .For(v => v.ClickBinding())
                .To(vm => vm.ShowTermsConditionsCommand);

            bindingSet
                .BindDefault(_signUpButton.Button)
                .To(vm => vm.SignUpCommand);

            // Phone and password show plain error strings through ErrorBinding. First name, last
            // name, email and confirm password use ValidationBinding with result objects instead.
            bindingSet
                .Bind(_phoneTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.PhoneValidationError);

            // When IsEmailRequired is false, VisibleGoneValueConverter removes the email field
            // from the layout. The email field's validation binding stays in place either way.
            bindingSet
                .Bind(_emailTextInputLayout)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsEmailRequired)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_emailTextInputLayout)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsEmailRequired)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_passwordTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.PasswordValidationError);

            // Both password fields depend on IsPasswordRequired, so they appear and disappear
            // together.
            bindingSet
                .Bind(_passwordTextInputLayout)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsPasswordRequired)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_confirmPasswordTextInputLayout)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsPasswordRequired)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_datePickerTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.BirthdateValidationError);

            // The terms error text and its icon below both follow
            // AcceptTermsAndConditionsValidationError. The icon's visibility comes from the same
            // string through StringToGoneValueConverter.
            bindingSet
                .Bind(_acceptTermsErrorTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AcceptTermsAndConditionsValidationError);

            bindingSet
                .Bind(_acceptTermsErrorImageView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.AcceptTermsAndConditionsValidationError)
                .WithConversion<StringToGoneValueConverter>();

            // InvertValueConverter flips IsLoading, so true disables the container and false
            // enables it again.
            bindingSet
                .Bind(_inputsContainer)
                .For(x => x.ViewEnabledBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<FlexiMvvm.ValueConverters.InvertValueConverter>();

            bindingSet
                .Bind(_firstNameTextInputLayout)
                .For(v => v.ValidationBinding())
                .To(vm => vm.FirstNameValidationResult);

            bindingSet
                .Bind(_lastNameTextInputLayout)
                .For(v => v.ValidationBinding())
                .To(vm => vm.LastNameValidationResult);

            bindingSet
                .Bind(_emailTextInputLayout)
                .For(v => v.ValidationBinding())
                .To(vm => vm.EmailValidationResult);

            bindingSet
                .Bind(_confirmPasswordTextInputLayout)
                .For(v => v.ValidationBinding())
                .To(vm => vm.ConfirmPasswordValidationResult);

            // The header text and the social explanation are set once, at bind time, from
            // SignUpMode; they are not bound. If SignUpMode changes after Bind, these two views do
            // not update. Manual mode shows the plain header and hides the explanation. Any other
            // mode shows the text for completing a social-account sign-up.
            _signUpHeaderTextView.Text = ViewModel.SignUpMode == SignUpMode.Manual
                ? Strings.SignUp_Header
                : Strings.SignUp_CompleteSocial_Text;

            _signUpSocialExplanationHeaderTextView.Visibility = ViewModel.SignUpMode == SignUpMode.Manual
                ? ViewStates.Gone
                : ViewStates.Visible;
        }

        /// <summary>
        /// Up navigation is handed to BackCommand. It returns true even when BackCommand is null,
        /// so the event counts as handled either way.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }

        private void OnDateClick(object sender, EventArgs e)
        {
            // The picker opens on the stored birth date, or on the current date when none has been
            // chosen yet. The current time is also passed as the second date argument.
            var date = ViewModel.Birthdate ?? DateTime.Now;
            var dialog = FrameworkDatePickerFragment.NewInstance(
                date,
                DateTime.Now,
                ViewModel.BirthdateDatePickerMode);

            // The tag given here comes back in OnPickerDateSet and is compared in
            // DateOfBirth_DatePickerDateSet.
            dialog.Show(SupportFragmentManager, DateOfBirthDatePickerTag);
        }

        /// <summary>
        /// Listener callback for picker results. It wraps the tag and date into event args and
        /// raises PickerDateSet; with no subscribers, nothing happens.
        /// </summary>
        public void OnPickerDateSet(string datePickerTag, DateTime date)
        {
            PickerDateSet?.Invoke(this, new FrameworkPickerDateSetEventArgs(datePickerTag, date));
        }

        private void DateOfBirth_DatePickerDateSet(object sender, FrameworkPickerDateSetEventArgs e)
        {
            // Results carrying any other tag are ignored and leave Birthdate unchanged. A matching
            // result sets Birthdate, and the date text binding then updates the field.
            if (e.DatePickerTag == DateOfBirthDatePickerTag)
            {
                ViewModel.Birthdate = e.Date;
            }
        }
    }
}
