/*
 * Runs the login screen: it inflates the login layout, finds its views and binds them to the
 * LoginViewModel's email and password fields, error message, title, busy indicator and commands.
 * Bind reads the view properties that OnCreate assigns, so those lookups must run before binding.
 * When the view model asks for an invalid field to be highlighted, the activity looks up that
 * field's holder by key and scrolls to it if it is fully off screen. Facebook sign-in gets this
 * activity as its context on every start and receives every activity result.
 */
using static WelneRo.Framework.Presentation.Views.ActivityExtensions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.Lifecycle;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Serices.Facebook;
using WelneRo.Mitenex.Droid.Utils;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Droid.Views.Shared.Fields;
using WelneRo.Mitenex.Presentation.ViewModels.Login;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Mitenex.Droid.Views.Login
{
    /// <summary>
    /// AdjustPan makes the window pan instead of resizing when the soft keyboard opens.
    /// </summary>
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustPan)]
    public class LoginActivity :
        BindableAppCompatActivityBase<LoginViewModel>
    {
        private TextView _titleTextView;

        /// <summary>
        /// The lookup runs on first access and is cached in the field, so OnCreate does not need to
        /// assign the title view.
        /// </summary>
        private TextView TitleTextView => _titleTextView ??= FindViewById<TextView>(Resource.Id.TitleTextView).NotNull();

        private NestedScrollView ContentScrollView { get; set; }

        private CustomEditTextViewHolder EmailEditTextViewHolder { get; set; }

        private CustomEditTextViewHolder PasswordEditTextViewHolder { get; set; }

        private TextView LoginErrorMessageTextView { get; set; }

        private Button LoginButton { get; set; }

        private Button ForgotPasswordButton { get; set; }

        private Button ContinueWithFacebookButton { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Holds the field holders that invalid-field highlighting can scroll to. A holder not
        /// added here is never found by that search.
        /// </summary>
        private List<ICustomFieldViewHolder> FieldViewHolders { get; } = new List<ICustomFieldViewHolder>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_login);

            this.AdjustToolbar(Resource.Id.ToolbarLayout, true);

            ContentScrollView = FindViewById<NestedScrollView>(Resource.Id.ContentScrollView).NotNull();
            EmailEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.EmailEditTextLayout).NotNull());
            PasswordEditTextViewHolder = new CustomEditTextViewHolder(FindViewById(Resource.Id.PasswordEditTextLayout).NotNull());
            LoginErrorMessageTextView = FindViewById<TextView>(Resource.Id.LoginErrorMessageTextView).NotNull();
            LoginButton = FindViewById<Button>(Resource.Id.LoginButton).NotNull();
            ForgotPasswordButton = FindViewById<Button>(Resource.Id.ForgotPasswordButton).NotNull();
            ContinueWithFacebookButton = FindViewById<Button>(Resource.Id.ContinueWithFacebookButton).NotNull();

            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.ActivityIndicatorView).NotNull());

            // Email is added before password, so if two holders share a key, the email holder is
            // the one found.
            FieldViewHolders.Add(EmailEditTextViewHolder);
            FieldViewHolders.Add(PasswordEditTextViewHolder);

            // Adds the underline flag to the button text's paint and keeps any flags already set.
            ForgotPasswordButton.PaintFlags |= Android.Graphics.PaintFlags.UnderlineText;

            // The view model raises this interaction with a field key. The handler is subscribed
            // once per OnCreate.
            ViewModel.HighlightInvalidFieldInteraction.RequestedWeakSubscribe(HighlightInvalidFieldInteraction_Requested);
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Called on every start, not only on create, so Facebook sign-in uses this activity
            // again after it returns to the foreground.
            FacebookService.SetCurrentContext(this);
        }

        public override bool DispatchTouchEvent(Android.Views.MotionEvent ev)
        {
            // The touch is dispatched first and its result is returned unchanged. Hiding the
            // keyboard does not stop the touch from reaching its target.
            var result = base.DispatchTouchEvent(ev);
            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
            return result;
        }

        public override void Bind(BindingSet<LoginViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Android.Resource.Id.Home is the toolbar's up button, so tapping it runs
            // NavigateBackCommand.
            bindingSet.Bind(this)
                .For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                .To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(EmailEditTextViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.Email);

            bindingSet.Bind(PasswordEditTextViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.Password);

            bindingSet.Bind(LoginErrorMessageTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.LoginInErrorMessage);

            // The same LoginInErrorMessage value drives both the label's text and its visibility
            // through VisibleGoneValueConverter.
            bindingSet.Bind(LoginErrorMessageTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.LoginInErrorMessage).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(LoginButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SignInCommand);

            bindingSet.Bind(ForgotPasswordButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateToForgotPasswordCommand);

            bindingSet.Bind(ContinueWithFacebookButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueWithFacebookCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }

        private void HighlightInvalidFieldInteraction_Requested(object sender, FlexiMvvm.ViewModels.InteractionRequestedEventArgs<string> e)
        {
            // Matches the request string against each holder's Key. If no key matches, fieldView
            // is null and nothing happens.
            var fieldView = FieldViewHolders.FirstOrDefault(fieldView => fieldView.Key == e.Request);

            if (fieldView != null)
            {
                var scrollBounds = new Android.Graphics.Rect();

                ContentScrollView.GetHitRect(scrollBounds);

                // GetLocalVisibleRect returns false only when no part of the field is visible. A
                // field that is partly on screen is left where it is.
                if (!fieldView.View.GetLocalVisibleRect(scrollBounds))
                {
                    // Scrolls vertically to the field's Top, its offset within its parent. The
                    // horizontal position stays at 0.
                    ContentScrollView.SmoothScrollTo(0, fieldView.View.Top);
                }
            }
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            // Each request code, result code and intent goes to FacebookService, which handles the
            // sign-in result.
            FacebookService.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
