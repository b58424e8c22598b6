/*
 * Hosts the sign-up form and ties it to SignUpViewModel. OnCreate finds the views and wraps each
 * text field layout in a view holder. Bind then connects those holders, the checkboxes, the
 * buttons and the visibility rules to the view model, while the lifecycle overrides attach and
 * detach listeners in step with OnResume and OnPause. When the view model raises its field
 * validation event, the form scrolls to the first invalid field or, failing that, to the unchecked
 * terms checkbox. The view model starts reCAPTCHA through a delegate set here, and the token or
 * failure comes back through this activity's success and failure listener methods into the view
 * model's reCAPTCHA service.
 */
using Android.App;
using Android.Gms.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework;
using WelneRo.Framework.Presentation.Services.ReCaptcha;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;
using WelneRo.BrilaRex.Droid.Views.Shared.TextWatchers;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields;
using WelneRo.BrilaRex.Presentation.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.SignUp;
using System;
using System.Linq;
using AndroidX.AppCompat.App;
using Xamarin.Google.Android.Recaptcha;
using Uri = Android.Net.Uri;

namespace WelneRo.BrilaRex.Droid.Views.SignUp
{
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class SignUpActivity : BindableAppCompatActivityBase<SignUpViewModel, SignUpParameters>, IFrameworkDatePickerHost, IFrameworkDatePickerListener, IOnSuccessListener, IOnFailureListener
    {
        CustomAppBarLayout _customAppBarLayout;
        CustomTextInputEditText _birthdateEdittext;
        CustomTextInputLayoutViewHolder _firstNameEdittextLayoutViewHolder;
        CustomTextInputLayoutViewHolder _lastNameEdittextLayoutViewHolder;
        CustomTextInputLayoutViewHolder _phoneNumberEdittextLayoutViewHolder;
        CustomTextInputLayoutViewHolder _emailEdittextLayoutViewHolder;
        CustomTextInputLayoutViewHolder _passwordEdittextLayoutViewHolder;
        CustomTextInputLayoutViewHolder _confirmPasswordEdittextLayoutViewHolder;
        DatePickerCustomTextInputLayoutViewHolder _birthdateEdittextLayoutViewHolder;
        CustomTextInputLayoutViewHolder _referralCodeEdittextLayoutViewHolder;
        CoordinatorActivityIndicatorViewHolder _activityIndicatorViewHolder;
        RelativeLayout _acceptTermsContainer;
        CheckBox _acceptTermsCheckbox;
        Button _acceptTermsButton;
        Button _privacyPolicyButton;
        Button _consumerPrivacyActButton;
        Button _doNotSellInfoButton;
        CheckBox _acceptEmailNotificationsCheckbox;
        TextView _acceptEmailNotificationsHelperTextView;
        CheckBox _acceptSmsCheckbox;
        Button _signUpButton;
        AndroidX.Core.Widget.NestedScrollView _containerScrollView;
        WelneRo.Framework.Views.DatePicker.FrameworkDatePickerFragment _datePickerFragment;
        IDisposable _birthdateEdittextClickWeakSubscription;
        TextView _socialHeaderTextView;
        TextView _socialDescriptionTextView;
        TextView _signUpAcceptTermsErrorTextview;
        ImageView _signUpAcceptTermsErrorImageview;
        IDisposable _acceptTermsCheckboxCheckedChangeWeakSubscription;
        /// <summary>
        /// Order sets priority in ScrollToFirstError: the first entry that is alive and invalid is
        /// the one scrolled to, so reordering changes which error the user is taken to first.
        /// </summary>
        CustomTextInputLayout[] _textFieldLayouts;

        /// <summary>
        /// Raised by OnPickerDateSet for each date chosen in a picker; required by
        /// IFrameworkDatePickerHost.
        /// </summary>
        public event EventHandler<FrameworkPickerDateSetEventArgs> PickerDateSet;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The content view must be set before any FindViewById below, since every lookup
            // searches this layout.
            SetContentView(Resource.Layout.activity_sign_up);

            _customAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.sign_up_appbarlayout);
            this.AdjustToolbar(_customAppBarLayout.Toolbar);

            _socialHeaderTextView = FindViewById<TextView>(Resource.Id.sign_up_social_header_textview);
            _socialDescriptionTextView = FindViewById<TextView>(Resource.Id.sign_up_social_description_textview);

            _signUpAcceptTermsErrorTextview = FindViewById<TextView>(Resource.Id.sign_up_accept_terms_error_textview);
            _signUpAcceptTermsErrorImageview = FindViewById<ImageView>(Resource.Id.sign_up_accept_terms_error_imageview);

            CustomTextInputLayout firstNameCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_firstname_edittext_layout);
            CustomTextInputLayout lastNameCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_lastname_edittext_layout);
            CustomTextInputLayout phoneNumberCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_phonenumber_edittext_layout);
            CustomTextInputLayout emailCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_email_edittext_layout);
            CustomTextInputLayout passwordCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_password_edittext_layout);
            CustomTextInputLayout confirmPasswordCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_confirm_password_edittext_layout);
            CustomTextInputLayout birthdateCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_birthday_edittext_layout);
            CustomTextInputLayout referralCodeCustomTextInputLayout = FindViewById<CustomTextInputLayout>(Resource.Id.sign_up_referral_code_edittext_layout);

            _textFieldLayouts = new[] {
                firstNameCustomTextInputLayout,
                lastNameCustomTextInputLayout,
                phoneNumberCustomTextInputLayout,
                emailCustomTextInputLayout,
                passwordCustomTextInputLayout,
                confirmPasswordCustomTextInputLayout,
                birthdateCustomTextInputLayout,
                referralCodeCustomTextInputLayout,
            };

            _birthdateEdittext = FindViewById<CustomTextInputEditText>(Resource.Id.sign_up_birthday_edittext);
            _firstNameEdittextLayoutViewHolder = new CustomTextInputLayoutViewHolder(firstNameCustomTextInputLayout);
            _lastNameEdittextLayoutViewHolder = new CustomTextInputLayoutViewHolder(lastNameCustomTextInputLayout);
            _phoneNumberEdittextLayoutViewHolder = new CustomTextInputLayoutViewHolder(phoneNumberCustomTextInputLayout);
            _emailEdittextLayoutViewHolder = new CustomTextInputLayoutViewHolder(emailCustomTextInputLayout);
            _passwordEdittextLayoutViewHolder = new CustomTextInputLayoutViewHolder(passwordCustomTextInputLayout);
            _confirmPasswordEdittextLayoutViewHolder = new CustomTextInputLayoutViewHolder(confirmPasswordCustomTextInputLayout);
            // Unlike the other holders, the birthdate holder also receives this activity, which
            // implements both the date picker host and listener interfaces.
            _birthdateEdittextLayoutViewHolder = new DatePickerCustomTextInputLayoutViewHolder(this, birthdateCustomTextInputLayout);
            _referralCodeEdittextLayoutViewHolder = new CustomTextInputLayoutViewHolder(referralCodeCustomTextInputLayout);

            _acceptTermsCheckbox = FindViewById<CheckBox>(Resource.Id.sign_up_accept_terms_checkbox);
            _acceptTermsButton = FindViewById<Button>(Resource.Id.sign_up_agree_to_terms_and_conditions_button);
            _privacyPolicyButton = FindViewById<Button>(Resource.Id.sign_up_privacy_policy_button);
            _consumerPrivacyActButton = FindViewById<Button>(Resource.Id.sign_up_consumer_privacy_button);
            _doNotSellInfoButton = FindViewById<Button>(Resource.Id.sign_up_do_not_sell_my_button);
            _acceptEmailNotificationsCheckbox = FindViewById<CheckBox>(Resource.Id.sign_up_email_notifications_checkbox);
            _acceptEmailNotificationsHelperTextView = FindViewById<TextView>(Resource.Id.sign_up_email_notifications_helper_textview);
            _acceptSmsCheckbox = FindViewById<CheckBox>(Resource.Id.sign_up_sms_checkbox);
            _signUpButton = FindViewById<Button>(Resource.Id.sign_up_button);
            _containerScrollView = FindViewById<AndroidX.Core.Widget.NestedScrollView>(Resource.Id.sign_up_container_scrollview);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.sign_up_activity_indicator);
            _activityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, _containerScrollView);

            _acceptTermsContainer = FindViewById<RelativeLayout>(Resource.Id.sign_up_terms_container);

            // Each raise of the view model's validation event runs ScrollToFirstError through the
            // weak-subscribe helper.
            ViewModel.FieldsValidationErrorChanged.RequestedWeakSubscribe(FieldsValidationErrorChanged);

            // Gives the view model a delegate it can call to start a reCAPTCHA check; the outcome
            // does not return from this call but arrives later through OnSuccess or OnFailure.
            ViewModel.RecaptchaEnterpriseService.ExecuteReCaptcha = OnReCaptchaExecute;
        }

        /// <summary>
        /// Asks the reCAPTCHA tasks client for a token for the custom "signup" action, with a 60000
        /// timeout that this API reads as milliseconds (one minute), and registers this activity
        /// for both outcomes. If the client is null, nothing is started and neither OnSuccess nor
        /// OnFailure runs, so the service gets no answer for that request.
        /// </summary>
        private void OnReCaptchaExecute()
        {
            var client = ReCaptchaServiceAndroid.RecaptchaTasksClient;
            client?.ExecuteTask(
               RecaptchaAction.Custom("signup"), 60000).AddOnSuccessListener(this)
                    .AddOnFailureListener(this );
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The touch reaches its target view first. Only then is the keyboard hidden if the
            // touch landed outside an edit text, and the base result is returned unchanged so
            // event dispatch behaves as before.
            var result = base.DispatchTouchEvent(ev);
            Utils.KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
            return result;
        }

        /// <summary>
        /// One watcher instance is shared by OnResume and OnPause, so RemoveTextChangedListener
        /// detaches the exact object that AddTextChangedListener attached.
        /// </summary>
        readonly PhoneNumberTextWatcher _phoneNumberTextWatcher = new PhoneNumberTextWatcher();

        public override void Bind(BindingSet<SignUpViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);

            bindingSet.Bind(_activityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(_firstNameEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FirstNameItemViewModel);

            bindingSet.Bind(_lastNameEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.LastNameItemViewModel);

            bindingSet.Bind(_phoneNumberEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.PhoneNumberItemViewModel);

            bindingSet.Bind(_emailEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmailItemViewModel);

            bindingSet.Bind(_passwordEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.PasswordItemViewModel);

            bindingSet.Bind(_confirmPasswordEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ConfirmPasswordItemViewModel);

            bindingSet.Bind(_birthdateEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.BirthdateItemViewModel);

            bindingSet.Bind(_referralCodeEdittextLayoutViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.InviteCodeItemViewModel);

            bindingSet.Bind(_acceptTermsCheckbox).For(v => v.CheckedAndCheckedChangeBinding(false)).To(vm => vm.IsTermsAndConditionAccepted);
            // Only the invalid case is handled here: false swaps in the error drawable, and true
            // leaves the checkbox as it is. The normal drawable returns only through
            // CompoundButtonCheckedChangeHandler when the user toggles the box.
            bindingSet.Bind(_acceptTermsCheckbox).For(v => v.GenericOneWayBinding<CheckBox, bool>((checkBox, isValid) =>
            {
                if (!isValid)
                    checkBox.SetButtonDrawable(Resource.Drawable.ic_check_box_error_24dp);                
            })).To(vm => vm.IsTermsAndConditionAcceptedValid);

            bindingSet.Bind(_acceptEmailNotificationsCheckbox).For(v => v.CheckedAndCheckedChangeBinding(false)).To(vm => vm.IsReceiveEmailNotification);
            bindingSet.Bind(_acceptEmailNotificationsHelperTextView).For(v => v.TextBinding()).To(vm => vm.EmailNotificationsHelperText);

            bindingSet.Bind(_acceptSmsCheckbox).For(v => v.CheckedAndCheckedChangeBinding(false)).To(vm => vm.IsReceiveSmsNotification);

            // SignUpCommand receives the literal "android" as its parameter on every click.
            bindingSet.Bind(_signUpButton).For(v => v.ClickBinding()).To(vm => vm.SignUpCommand).WithCommandParameter("android");


            // Password and confirm password are Gone when IsSocialSignUp is true and visible
            // otherwise, and email below follows the same rule. The social header and description
            // use the non-inverted converter, so they show only for social sign-up.
            bindingSet.Bind(_passwordEdittextLayoutViewHolder.View).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion(new InvertedVisibleGoneValueConverter());
            bindingSet.Bind(_confirmPasswordEdittextLayoutViewHolder.View).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion(new InvertedVisibleGoneValueConverter());

            bindingSet.Bind(_socialHeaderTextView).For(v => v.TextBinding()).To(vm => vm.SocialHeader);
            bindingSet.Bind(_socialHeaderTextView).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(_socialDescriptionTextView).For(v => v.TextBinding()).To(vm => vm.SocialDescription);
            bindingSet.Bind(_socialDescriptionTextView).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion(new VisibleGoneValueConverter());

            // The terms error text and icon appear only while IsTermsAndConditionAcceptedValid is
            // false, which pairs them with the error drawable set on the checkbox above.
            bindingSet.Bind(_signUpAcceptTermsErrorTextview).For(v => v.VisibilityBinding()).To(vm => vm.IsTermsAndConditionAcceptedValid).WithConversion(new InvertedVisibleGoneValueConverter());
            bindingSet.Bind(_signUpAcceptTermsErrorImageview).For(v => v.VisibilityBinding()).To(vm => vm.IsTermsAndConditionAcceptedValid).WithConversion(new InvertedVisibleGoneValueConverter());

            bindingSet.Bind(_emailEdittextLayoutViewHolder.View).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion(new InvertedVisibleGoneValueConverter());

            // Interactions
            bindingSet.Bind(_acceptTermsButton).For(v => v.ClickBinding()).To(vm => vm.ShowTermsAndConditionsCommand);
            bindingSet.Bind(_privacyPolicyButton).For(v => v.ClickBinding()).To(vm => vm.ShowPrivacyPolicyCommand);
            bindingSet.Bind(_consumerPrivacyActButton).For(v => v.ClickBinding()).To(vm => vm.ShowConsumerPrivacyActCommand);
            bindingSet.Bind(_doNotSellInfoButton).For(v => v.ClickBinding()).To(vm => vm.ShowDoNotSellInfoCommand);
        }

        public override bool OnSupportNavigateUp()
        {
            // Returning true marks Up as handled whether or not the command exists, which leaves
            // navigation entirely to the view model.
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        public override void OnBackPressed()
        {
            // Base is not called, so back never finishes the activity on its own; if
            // NavigateBackCommand is null, pressing back does nothing.
            ViewModel.NavigateBackCommand?.Execute();
        }

        public void OnPickerDateSet(string datePickerTag, DateTime date)
        {
            // Relays the listener callback to subscribers of this host's PickerDateSet event and
            // keeps the tag, so a subscriber can tell which picker sent the date.
            PickerDateSet?.Invoke(this, new FrameworkPickerDateSetEventArgs(datePickerTag, date));
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The subscription and the phone number watcher are set up on every resume and torn
            // down in OnPause. This keeps exactly one of each attached while the screen is in the
            // foreground, rather than stacking them up across resumes.
            _acceptTermsCheckboxCheckedChangeWeakSubscription = _acceptTermsCheckbox.CheckedChangeWeakSubscribe(CompoundButtonCheckedChangeHandler);
            _phoneNumberEdittextLayoutViewHolder?.View?.EditText?.AddTextChangedListener(_phoneNumberTextWatcher);
        }

        protected override void OnPause()
        {
            base.OnPause();
            _phoneNumberEdittextLayoutViewHolder?.View?.EditText?.RemoveTextChangedListener(_phoneNumberTextWatcher);
            // Disposed here because OnResume creates a fresh subscription each time. OnPause only
            // follows an OnResume, so the field has been set by this point.
            _acceptTermsCheckboxCheckedChangeWeakSubscription.Dispose();
            _datePickerFragment?.Dismiss();
        }

        /// <summary>
        /// Any checked change, on or off, restores the normal checkbox drawable and clears the
        /// error drawable that the validity binding may have set.
        /// </summary>
        void CompoundButtonCheckedChangeHandler(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            _acceptTermsCheckbox.SetButtonDrawable(Resource.Drawable.ic_check_box_24dp);
        }

        void FieldsValidationErrorChanged(object sender, EventArgs e)
        {
            ScrollToFirstError();
        }

        /// <summary>
        /// Picks the first alive, invalid layout in _textFieldLayouts order. If there is none, it
        /// falls back to the terms container while the terms checkbox is unchecked, and otherwise
        /// returns without scrolling. For example, with email and password both invalid, email
        /// comes first in the array and becomes the target.
        /// </summary>
        public void ScrollToFirstError()
        {
            View firstErrorView = _textFieldLayouts.FirstOrDefault(field => field.IsAlive() && !field.IsValid);

            if (firstErrorView == null)
            {
                if (_acceptTermsCheckbox.IsAlive() && !_acceptTermsCheckbox.Checked)
                    firstErrorView = _acceptTermsContainer;
                else
                    return;
            }

            // Scrolls so that the view's top margin stays visible above it: a view with Top 480
            // and TopMargin 16 gives ScrollTo(0, 464). Layout parameters without margins count as
            // 0.
            var topMargin = (firstErrorView.LayoutParameters as ViewGroup.MarginLayoutParams)?.TopMargin ?? 0;
            _containerScrollView.ScrollTo(0, firstErrorView.Top - topMargin);
        }

        public void OnFailure(Java.Lang.Exception e)
        {
            // The exception is not passed on; the service is only told that getting a token
            // failed.
            ViewModel.RecaptchaEnterpriseService.OnTokenfailure();
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            // The task result's string form is handed to the service as the token.
            ViewModel.RecaptchaEnterpriseService.OnTokenSuccess(result.ToString());
        }
    }
}
