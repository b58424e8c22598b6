/*
 * Shows and edits the signed-in user's account details on Android and keeps them in sync with an
 * AccountInfoViewModel. OnCreate inflates the layout, caches the views in fields, limits input
 * length and hooks up the date field, and Bind then ties those fields to view model properties and
 * commands. A birth date flows from a tap on the date field to a FrameworkDatePickerFragment, back
 * through OnPickerDateSet, out through the activity's own PickerDateSet event, and into
 * ViewModel.Birthdate. The IsLoading flag of the nested activity indicator view model switches the
 * save button, the progress bar and the input container together.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.TextWatchers;
using WelneRo.ZalnoRel.Presentation.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.AccountInfo;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using FlexiMvvm.Bindings;
using Google.Android.Material.TextField;

namespace WelneRo.ZalnoRel.Droid.Views.Account.AccountInfo
{
    [Activity(
       Theme = "@style/AppTheme.NoActionBar",
       ScreenOrientation = ScreenOrientation.Portrait)]
    public class AccountInfoActivity : BindableAppCompatActivityBase<AccountInfoViewModel>,
        IFrameworkDatePickerHost, IFrameworkDatePickerListener
    {
        private TextInputLayout? _firstNameTextInputLayout;
        private TextInputLayout? _lastNameTextInputLayout;
        private TextInputLayout? _phoneTextInputLayout;

        private TextInputEditText? _firstNameTextInputEditText;
        private TextInputEditText? _lastNameTextInputEditText;
        private TextInputEditText? _phoneTextInputEditText;
        private TextView? _emailTextView;
        private TextView? _changePasswordTextView;
        private Button? _saveChangesButton;
        private ViewGroup? _inputsContainer;
        private ProgressBar? _signUpProgressBar;

        private TextView? _dateOfBirthHelperTextView;
        private TextView? _dateOfBirthTextView;
        private TextInputLayout? _datePickerTextInputLayout;
        private TextInputEditText? _datePickerTextInputEditText;

        /// <summary>
        /// Raised by OnPickerDateSet, which forwards each picked date with the tag of the picker it
        /// came from; OnCreate subscribes DateOfBirth_DatePickerDateSet to it.
        /// </summary>
        public event EventHandler<FrameworkPickerDateSetEventArgs>? PickerDateSet;

        /// <summary>
        /// Passed to Show when the picker opens and compared in DateOfBirth_DatePickerDateSet, so
        /// both places must use this same value or a picked date is silently dropped.
        /// </summary>
        private const string DateOfBirthDatePickerTag = "AccountInfoDateOfBirthPicker";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_account_info);

            this.AdjustToolbar(Resource.Id.toolbar);

            _firstNameTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.first_name_text_input_layout);
            _lastNameTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.last_name_text_input_layout);
            _phoneTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.phone_text_input_layout);

            _firstNameTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.first_name_text_input_edit_text);
            _lastNameTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.last_name_text_input_edit_text);
            // After lookup, the input filters below cap first and last name at 30 characters and
            // the phone at 12, and the phone field also gets a PhoneNumberTextWatcher.
            _phoneTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.phone_text_input_edit_text);

            ((TextView)_firstNameTextInputEditText).SetFilters(new IInputFilter[] { new InputFilterLengthFilter(30) });
            ((TextView)_lastNameTextInputEditText).SetFilters(new IInputFilter[] { new InputFilterLengthFilter(30) });
            ((TextView)_phoneTextInputEditText).SetFilters(new IInputFilter[] { new InputFilterLengthFilter(12) });

            ((TextView)_phoneTextInputEditText).AddTextChangedListener(new PhoneNumberTextWatcher());

            _emailTextView = FindViewById<TextView>(Resource.Id.email_text_input_edit_text);
            _changePasswordTextView = FindViewById<TextView>(Resource.Id.change_password_text_view);

            _dateOfBirthHelperTextView = FindViewById<TextView>(Resource.Id.bday_helper_text_view);
            _dateOfBirthTextView = FindViewById<TextView>(Resource.Id.bday_edit_text_view);
            _datePickerTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.date_picker_text_input_layout);
            _datePickerTextInputEditText = FindViewById<TextInputEditText>(Resource.Id.date_picker_text_input_edit_text);
            // Tapping the date field opens the picker through OnDateClick instead of relying on
            // typed input.
            _datePickerTextInputEditText.ClickWeakSubscribe(OnDateClick);

            _saveChangesButton = FindViewById<Button>(Resource.Id.save_changes_button);
            _inputsContainer = FindViewById<ViewGroup>(Resource.Id.inputs_scroll_view);
            _signUpProgressBar = FindViewById<ProgressBar>(Resource.Id.activity_indicator_progress_bar);

            SetupAppBarLayout(Resource.Id.appbar);
            SetupScrollViewToolbarCoordination(Resource.Id.scrollable_inputs);

            // The activity listens to its own event, so a date only reaches the view model after
            // OnPickerDateSet raises PickerDateSet.
            this.PickerDateSetWeakSubscribe(DateOfBirth_DatePickerDateSet);
        }

        /// <summary>
        /// Subscribes to touch events to determine if a touch event happens outside
        /// of an EditText, and hide the keyboard if so
        /// </summary>
        /// <see cref="Activity.DispatchTouchEvent(MotionEvent)"/>
        public override bool DispatchTouchEvent(MotionEvent? ev)
        {
            // The base dispatch runs first so views still receive the touch, and its result is
            // returned unchanged so the event's handled state is kept; hiding the keyboard is a
            // side effect only.
            bool result = base.DispatchTouchEvent(ev);
            this.HideKeyboardIfTouchOutsideEditText(ev);
            return result;
        }

        /// <summary>
        /// Binds the view model to the view UI.
        /// </summary>
        public override void Bind(BindingSet<AccountInfoViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Shares IsLoading with the progress bar and input container bindings below, but with
            // an inverting converter.
            bindingSet
                .Bind(_saveChangesButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertVisibleInvisibleValueConverter>();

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
                .Bind(_emailTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Email);

            // The next four bindings use IsBirthdateReadonly to choose between two birth date
            // displays: with VisibleGone on the helper and text views and InvertedVisibleGone on
            // the picker layout, a value of true is meant to show the read-only pair and remove
            // the picker, and false does the reverse.
            bindingSet
                .Bind(_dateOfBirthHelperTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsBirthdateReadonly)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet
                .Bind(_dateOfBirthTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.BirthdateText);

            bindingSet
                .Bind(_dateOfBirthTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsBirthdateReadonly)
                .WithConversion<VisibleGoneValueConverter>();

            // Birthdate is nullable and shown through DateTimeToStringConverter;
            // DateOfBirth_DatePickerDateSet also writes it directly, and this binding carries that
            // value back into the field.
            bindingSet
                .Bind(_datePickerTextInputEditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.Birthdate)
                .WithConversion<DateTimeToStringConverter>();

            bindingSet
                .Bind(_datePickerTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.BirthdateValidationError);

            bindingSet
                .Bind(_datePickerTextInputLayout)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsBirthdateReadonly)
                .WithConversion<InvertedVisibleGoneValueConverter>();

            bindingSet
                .Bind(_datePickerTextInputLayout)
                .For(v => v.HelperTextBinding())
                .To(vm => vm.BirthdayHelperText);

            bindingSet
                .Bind(_saveChangesButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SaveChangesCommand);

            bindingSet
                .Bind(_firstNameTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.FirstNameValidationError);

            bindingSet
                .Bind(_lastNameTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.LastNameValidationError);

            bindingSet
                .Bind(_phoneTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.PhoneValidationError);

            bindingSet
                .Bind(_signUpProgressBar)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<VisibleGoneValueConverter>();

            // Disabling the whole container while IsLoading is true keeps the user from editing
            // fields during a save.
            bindingSet
                .Bind(_inputsContainer)
                .For(v => v.ViewEnabledBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertValueConverter>();

            bindingSet
                .Bind(_changePasswordTextView)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateToChangePasswordCommand);
        }

        /// <summary>
        /// The Up arrow defers to the view model's BackCommand; returning true marks navigation as
        /// handled even when BackCommand is null and nothing runs.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }

        /// <summary>
        /// Implements the picker host side: whatever tag and date it receives are wrapped in event
        /// args and raised as PickerDateSet, with no filtering here.
        /// </summary>
        public void OnPickerDateSet(string datePickerTag, DateTime date)
        {
            PickerDateSet?.Invoke(this, new FrameworkPickerDateSetEventArgs(datePickerTag, date));
        }

        private void OnDateClick(object sender, EventArgs e)
        {
            // Opens at the current birth date, or at today when none is set yet; for example a
            // null Birthdate starts the picker on the current day.
            DateTime selectedDate = ViewModel.Birthdate ?? DateTime.Now;

            FrameworkDatePickerFragment datePickerFragment = FrameworkDatePickerFragment.NewInstance(selectedDate, DateTime.Now, ViewModel.BirthdateDatePickerMode);
            // The tag given here is what later comes back in FrameworkPickerDateSetEventArgs and
            // is checked in DateOfBirth_DatePickerDateSet.
            datePickerFragment.Show(SupportFragmentManager, DateOfBirthDatePickerTag);
        }

        private void DateOfBirth_DatePickerDateSet(object sender, FrameworkPickerDateSetEventArgs e)
        {
            // Only results from the birth date picker are applied; a PickerDateSet raised with any
            // other tag is ignored.
            if (e.DatePickerTag == DateOfBirthDatePickerTag)
            {
                ViewModel.Birthdate = e.Date;
            }
        }
    }
}
