/*
 * An Android sign-up screen that binds its views to a SignUpViewModel and relays platform
 * callbacks back to it. OnCreate inflates the layout, wraps each form field in a holder and
 * registers the holders in FieldViewHolders in a fixed order. It also adds a phone mask and
 * subscribes to the view model's highlight interaction. Bind then ties every holder, checkbox and
 * button to view model properties and commands, with IsSocialSignUp switching between the
 * social-button block and the email and password fields. When the view model reports invalid field
 * keys, the activity scrolls to the first matching field; Facebook results and date picker
 * callbacks are forwarded outward.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DatePicker;
using WelneRo.Framework.Views.TextInput;
using PhoneNumberInputMask = WelneRo.Framework.Views.TextInput.PhoneNumberInputMask;
using WelneRo.Mitenex.Droid.Serices.Facebook;
using WelneRo.Mitenex.Droid.Utils;
using WelneRo.Mitenex.Droid.Views.Shared.Fields;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;
using WelneRo.Mitenex.Presentation.ViewModels.SignUp;
using Xamarin.Facebook;

namespace WelneRo.Mitenex.Droid.Views.SignUp
{
    /// <summary>
    /// Implements both the date picker host and listener interfaces; the birthday holder is
    /// constructed with this activity, and listener callbacks are re-raised as PickerDateSet.
    /// </summary>
    [Activity]
    public class SignUpActivity : BindableAppCompatActivityBase<SignUpViewModel, SignUpParameters>,
        IFrameworkDatePickerHost, IFrameworkDatePickerListener
    {
        /// <summary>
        /// Raised only from OnPickerDateSet; the args carry the picker tag, so a subscriber can
        /// tell which picker produced the date.
        /// </summary>
        public event EventHandler<FrameworkPickerDateSetEventArgs> PickerDateSet;

        /// <summary>
        /// Insertion order matters: the highlight handler scrolls to the first holder in this list
        /// whose Key is among the invalid fields.
        /// </summary>
        private List<ICustomFieldViewHolder> FieldViewHolders { get; } = new List<ICustomFieldViewHolder>();

        private TextView _titleTextView;

        /// <summary>
        /// Resolved lazily on first access and cached in _titleTextView, unlike the other views,
        /// which are looked up eagerly in OnCreate.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView= FindViewById<TextView>(Resource.Id.TitleTextView).NotNull());

        private NestedScrollView ContentScrollView { get; set; }

        private Group SocialButtonsGroup { get; set; }

        private TextView SocialAdditionalInfoRequestDescriptionTextView { get; set; }

        private CustomEditTextViewHolder FirstNameEditTextViewHolder { get; set; }

        private CustomEditTextViewHolder LastNameEditTextViewHolder { get; set; }

        private CustomEditTextViewHolder EmailEditTextViewHolder { get; set; }

        private CustomEditTextViewHolder PasswordEditTextViewHolder { get; set; }

        private CustomEditTextViewHolder ConfirmPasswordEditTextViewHolder { get; set; }

        private CustomEditTextViewHolder PhoneNumberEditTextViewHolder { get; set; }

        private CustomDatePickerFieldViewHolder BirthdayEditTextViewHolder { get; set; }

        private CustomEditTextViewHolder ReferralCodeEditTextViewHolder { get; set; }

        private CheckBox EmailNotificationsCheckBox { get; set; }

        private TextView EmailNotificationsHelperTextView { get; set; }

        private CheckBox AcceptTermsCheckBox { get; set; }

        private TextView AcceptTermsErrorTextView { get; set; }

        private ImageView AcceptTermsErrorImageView { get; set; }

        private Button ContinueWithFacebookButton { get; set; }

        private Button TermsAndConditionsButton { get; set; }

        private Button PrivacyPolicyButton { get; set; }

        private Button CaliforniaPrivacyNoticeButton { get; set; }

        private TextView RequiredFieldsFootnoteTextView { get; set; }

        private Button CreateAccountButton { get; set; }

        private Button DoNotSellMyInfoButton { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must be set before the FindViewById calls below, otherwise every lookup
            // returns null.
            SetContentView(Resource.Layout.SignUpActivity);
            this.AdjustToolbar(Resource.Id.SignUpToolbar);

            ContentScrollView = FindViewById<NestedScrollView>(Resource.Id.ContentScrollView);
            SocialButtonsGroup = FindViewById<Group>(Resource.Id.SocialButtonsGroup);
            SocialAdditionalInfoRequestDescriptionTextView = FindViewById<TextView>(Resource.Id.SocialAdditionalInfoRequestDescriptionTextView);
            ContinueWithFacebookButton = FindViewById<Button>(Resource.Id.ContinueWithFacebookButton);
            FirstNameEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.FirstNameEditTextView));
            LastNameEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.LastNameEditTextView));
            EmailEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.EmailEditTextView));
            PasswordEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.PasswordEditTextView));
            ConfirmPasswordEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.ConfirmPasswordEditTextView));
            PhoneNumberEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.PhoneNumberEditTextView));
            // Unlike the text holders, the date field receives this activity so it can use the
            // picker host this class implements.
            BirthdayEditTextViewHolder = new CustomDatePickerFieldViewHolder(this, FindViewById(Resource.Id.BirthdayEditTextView));
            ReferralCodeEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.ReferralCodeEditTextView));
            EmailNotificationsCheckBox = FindViewById<CheckBox>(Resource.Id.EmailNotificationsCheckBox);
            EmailNotificationsHelperTextView = FindViewById<TextView>(Resource.Id.EmailNotificationsHelperTextView);
            AcceptTermsCheckBox = FindViewById<CheckBox>(Resource.Id.AcceptTermsCheckBox);
            AcceptTermsErrorTextView = FindViewById<TextView>(Resource.Id.AcceptTermsErrorTextView);
            AcceptTermsErrorImageView = FindViewById<ImageView>(Resource.Id.AcceptTermsErrorImageView);
            TermsAndConditionsButton = FindViewById<Button>(Resource.Id.TermsAndConditionsButton);
            PrivacyPolicyButton = FindViewById<Button>(Resource.Id.PrivacyPolicyButton);
            CaliforniaPrivacyNoticeButton = FindViewById<Button>(Resource.Id.CaliforniaPrivacyNoticeButton);
            RequiredFieldsFootnoteTextView = FindViewById<TextView>(Resource.Id.RequiredFieldsFootnoteTextView);
            CreateAccountButton = FindViewById<Button>(Resource.Id.CreateAccountButton);
            DoNotSellMyInfoButton = FindViewById<Button>(Resource.Id.DoNotSellMyInfoButton);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<WelneRo.Framework.Views.ActivityIndicatorView>(Resource.Id.ActivityIndicatorView).NotNull());

            // Only these eight fields take part in highlight scrolling; the accept-terms checkbox
            // is not a holder and is handled as a separate fallback in the highlight handler.
            FieldViewHolders.Add(FirstNameEditTextViewHolder);
            FieldViewHolders.Add(LastNameEditTextViewHolder);
            FieldViewHolders.Add(EmailEditTextViewHolder);
            FieldViewHolders.Add(PasswordEditTextViewHolder);
            FieldViewHolders.Add(ConfirmPasswordEditTextViewHolder);
            FieldViewHolders.Add(PhoneNumberEditTextViewHolder);
            FieldViewHolders.Add(BirthdayEditTextViewHolder);
            FieldViewHolders.Add(ReferralCodeEditTextViewHolder);

            // The mask is attached to the inner EditText, so it formats input as typed,
            // independently of the view model binding set up later.
            PhoneNumberEditTextViewHolder.EditText.AddMask(new PhoneNumberInputMask());

            // The handler receives the set of invalid field keys each time the view model requests
            // a highlight.
            ViewModel.HighlightInvalidFieldInteraction.RequestedWeakSubscribe(HighlightInvalidFieldInteraction_Requested);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Runs on every start, not just creation, so after returning from another activity the
            // Facebook service again has this activity as its context.
            FacebookService.SetCurrentContext(this);
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            // The base dispatch runs first, so the touched view still gets the event; the keyboard
            // check then runs without altering the returned result.
            var result = base.DispatchTouchEvent(e);
            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, e);
            return result;
        }

        public override void Bind(BindingSet<SignUpViewModel> set)
        {
            base.Bind(set);
            // The toolbar Home (up) item is routed to the view model's back command rather than
            // handled by the activity.
            set.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);

            set.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // The two converters are inverses on the same flag: with IsSocialSignUp true, the
            // social buttons are Gone and the additional-info description is Visible; with false,
            // the reverse.
            set.Bind(SocialButtonsGroup).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion<InvertedVisibleGoneValueConverter>();
            set.Bind(SocialAdditionalInfoRequestDescriptionTextView).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion<VisibleGoneValueConverter>();
            set.Bind(ContinueWithFacebookButton).For(v => v.ClickBinding()).To(vm => vm.ContinueWithFacebookCommand);
            set.Bind(FirstNameEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.FirstName);
            set.Bind(LastNameEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.LastName);
            set.Bind(EmailEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.Email);
            // Email, password and confirm-password are hidden in social sign-up; the visibility
            // binding targets the holder's root View while the value binding targets the holder
            // itself.
            set.Bind(EmailEditTextViewHolder.View).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion<InvertedVisibleGoneValueConverter>();
            set.Bind(PasswordEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.Password);
            set.Bind(PasswordEditTextViewHolder.View).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion<InvertedVisibleGoneValueConverter>();
            set.Bind(ConfirmPasswordEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ConfirmPassword);
            set.Bind(ConfirmPasswordEditTextViewHolder.View).For(v => v.VisibilityBinding()).To(vm => vm.IsSocialSignUp).WithConversion<InvertedVisibleGoneValueConverter>();
            set.Bind(PhoneNumberEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.PhoneNumber);
            set.Bind(BirthdayEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.Birthdate);
            set.Bind(ReferralCodeEditTextViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ReferralCode);
            // A two-way binding: checked changes made by the user flow back into
            // EnableEmailNotifications, and view model changes update the checkbox.
            set.Bind(EmailNotificationsCheckBox).For(v => v.CheckedAndCheckedChangeBinding()).To(vm => vm.EnableEmailNotifications);
            set.Bind(EmailNotificationsHelperTextView).For(v => v.TextBinding()).To(vm => vm.EmailNotificationsHelperText);
            set.Bind(AcceptTermsCheckBox).For(v => v.CheckedAndCheckedChangeBinding()).To(vm => vm.AcceptTermsAndConditions);
            set.Bind(AcceptTermsErrorTextView).For(v => v.TextBinding()).To(vm => vm.AcceptTermsAndConditionsError);
            // The single AcceptTermsAndConditionsError value drives the error text and, through
            // VisibleGoneValueConverter, the visibility of both the text and its icon, so all
            // three change together.
            set.Bind(AcceptTermsErrorTextView).For(v => v.VisibilityBinding()).To(vm => vm.AcceptTermsAndConditionsError).WithConversion<VisibleGoneValueConverter>();
            set.Bind(AcceptTermsErrorImageView).For(v => v.VisibilityBinding()).To(vm => vm.AcceptTermsAndConditionsError).WithConversion<VisibleGoneValueConverter>();
            set.Bind(TermsAndConditionsButton).For(v => v.ClickBinding()).To(vm => vm.ShowTermsAndConditionsCommand);
            set.Bind(PrivacyPolicyButton).For(v => v.ClickBinding()).To(vm => vm.ShowPrivacyPolicyCommand);
            set.Bind(CaliforniaPrivacyNoticeButton).For(v => v.ClickBinding()).To(vm => vm.ShowCaliforniaPrivacyNoticeCommand);
            set.Bind(RequiredFieldsFootnoteTextView).For(v => v.TextBinding()).To(vm => vm.RequiredFieldsFootnote);
            set.Bind(CreateAccountButton).For(v => v.ClickBinding()).To(vm => vm.SignUpCommand);
            set.Bind(DoNotSellMyInfoButton).For(v => v.ClickBinding()).To(vm => vm.ShowDoNotSellMyInfoCommand);

            // The activity indicator holder gets its own nested view model and shows the progress
            // state that the view model exposes.
            set.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }

        private void HighlightInvalidFieldInteraction_Requested(object sender, InteractionRequestedEventArgs<IEnumerable<string>> e)
        {
            // The holders are searched before the checkbox. For example, the request {"Email",
            // "AcceptTermsAndConditions"} targets the Email holder, while
            // {"AcceptTermsAndConditions"} alone finds no holder and falls through to the
            // checkbox.
            var viewForHighlightJump = FieldViewHolders.FirstOrDefault(fieldView => e.Request.Contains(fieldView.Key))?.View;
            // The checkbox is matched by the view model property name, so renaming that property
            // changes the key this comparison expects.
            if (viewForHighlightJump == null && e.Request.Contains(nameof(SignUpViewModel.AcceptTermsAndConditions)))
            {
                viewForHighlightJump = AcceptTermsCheckBox;
            }

            if (viewForHighlightJump != null)
            {
                // GetHitRect fills the rect first, and GetLocalVisibleRect then overwrites it with
                // the target's visible part.
                var scrollBounds = new Rect();
                ContentScrollView.GetHitRect(scrollBounds);
                // GetLocalVisibleRect returns false only when no part of the target is on screen;
                // a partly visible field is therefore left where it is and no scroll happens.
                if (!viewForHighlightJump.GetLocalVisibleRect(scrollBounds))
                {
                    // Top is measured in the target's parent coordinates, and the scroll is
                    // horizontal zero, vertical only.
                    ContentScrollView.SmoothScrollTo(0, viewForHighlightJump.Top);
                }
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            // Every activity result is handed to FacebookService without calling the base
            // implementation, so any other request code also passes through it.
            FacebookService.OnActivityResult(requestCode, resultCode, data);
        }

        public void OnPickerDateSet(string datePickerTag, DateTime date)
        {
            // With no subscribers the null-conditional skips the call, so a date set before any
            // field subscribes is dropped.
            PickerDateSet?.Invoke(this, new FrameworkPickerDateSetEventArgs(datePickerTag, date));
        }
    }
}
