/*
 * Runs the sign-in screen. OnCreate inflates the layout and looks up every control. Bind then
 * connects them to SignInViewModel: the two text fields through their own view holders, the
 * buttons to commands, and the indicator to its view model. Facebook sign-in spans two lifecycle
 * points: OnResume hands FacebookService this activity, and OnActivityResult passes the returned
 * result back to it.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Serices.Facebook;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;
using WelneRo.BrilaRex.Presentation.ViewModels.SignIn;

namespace WelneRo.BrilaRex.Droid.Views.SignIn
{
    /// <summary>
    /// Sign-in with email and password, or with Facebook; links to forgot-password and sign-up.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class SignInActivity : BindableAppCompatActivityBase<SignInViewModel>
    {
        /// <summary>
        /// Kept as a field because Bind reads its ToolbarTitleTextView to show the title.
        /// </summary>
        private CustomAppBarLayout _customAppBarLayout;

        private CustomTextInputLayoutViewHolder EmailViewHolder { get; set; }

        private CustomTextInputLayoutViewHolder PasswordViewHolder { get; set; }

        private Button SignInButton { get; set; }

        private Button ForgotPasswordButton { get; set; }

        private Button FacebookButton { get; set; }

        private Button SignUpButton { get; set; }

        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must come before the FindViewById calls below, which search this layout and return
            // null without it.
            SetContentView(Resource.Layout.activity_sign_in);

            _customAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.sign_in_appbarlayout);
            this.AdjustToolbar(_customAppBarLayout.Toolbar);

            // Each text field gets a holder, and Bind binds that holder as a whole to its item
            // view model.
            EmailViewHolder = new CustomTextInputLayoutViewHolder(FindViewById<CustomTextInputLayout>(Resource.Id.sign_in_email_edittext_layout));
            PasswordViewHolder = new CustomTextInputLayoutViewHolder(FindViewById<CustomTextInputLayout>(Resource.Id.sign_in_password_edittext_layout));
            SignInButton = FindViewById<Button>(Resource.Id.sign_in_button);
            ForgotPasswordButton = FindViewById<Button>(Resource.Id.sign_in_forgot_password_button);
            FacebookButton = FindViewById<Button>(Resource.Id.sign_in_facebook_button);
            SignUpButton = FindViewById<Button>(Resource.Id.sign_in_sign_up_button);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.sign_in_activity_indicator);
            // The holder is given both the indicator and the screen's content view.
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, FindViewById(Resource.Id.sign_in_content));
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The Facebook login is shown over the screen that is in front.
            FacebookService.SetCurrentContext(this);
        }

        /// <summary>
        /// Uses the views found in OnCreate, so OnCreate must have run first. Each button's click
        /// only runs a view model command; the screen itself does no sign-in work.
        /// </summary>
        public override void Bind(BindingSet<SignInViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(EmailViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.EmailItemViewModel);
            bindingSet.Bind(PasswordViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.PasswordItemViewModel);
            bindingSet.Bind(SignInButton).For(v => v.ClickBinding()).To(vm => vm.SignInCommand);
            bindingSet.Bind(ForgotPasswordButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToForgotPasswordCommand);
            bindingSet.Bind(FacebookButton).For(v => v.ClickBinding()).To(vm => vm.ContinueWithFacebookCommand);
            bindingSet.Bind(SignUpButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToSignUpCommand);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }

        /// <summary>Hands the Facebook sign-in screen's result on to the Facebook service, whose callbacks end the sign-in.</summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            // The base call runs first. Then the same request code, result code and intent go on
            // to FacebookService unchanged.
            base.OnActivityResult(requestCode, resultCode, data);
            FacebookService.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
