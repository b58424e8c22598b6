/*
 * Runs the Android login screen: OnCreate inflates the layout and looks up its views, and Bind
 * links them to LoginViewModel. Typed email and password flow into the view model's Login and
 * Password, and its LoginError and PasswordError show under the matching fields. While
 * ActivityIndicatorViewModel.IsLoading is true, the button and forgot-password link hide, the
 * progress bar shows and the inputs container is disabled. Bind uses the view fields assigned in
 * OnCreate, so it relies on them being set first. FacebookService gets this activity as its
 * context on every resume and receives every activity result.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Google.Android.Material.TextField;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Login;
using WelneRo.ZalnoRel.Droid.Views.Base;
using FlexiMvvm.ValueConverters;
using Android.Views;
using WelneRo.ZalnoRel.Droid.Serices.Facebook;
using Android.Content;
using WelneRo.Framework.Configuration;

namespace WelneRo.ZalnoRel.Droid.Views.Login
{
    /// <summary>
    /// The theme has no action bar, so OnCreate sets up the layout's own toolbar through
    /// AdjustToolbar.
    /// </summary>
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/AppTheme.NoActionBar")]
    public class LoginActivity : BindableAppCompatActivityBase<LoginViewModel>
    {
        /// <summary>
        /// View references are looked up once in OnCreate and reused by Bind.
        /// </summary>
        private TextInputLayout _emailTextInputLayout;
        private TextInputLayout _passwordTextInputLayout;
        private EditText _emailEditText;
        private TextInputEditText _passwordEditText;
        private Button _loginButton;
        private TextView _forgotPasswordTextView;
        private ProgressBar _loginButtonProgressBar;
        private ViewGroup _inputsContainer;
        private ViewGroup _loginErrorContainer;
        private Button _continueWithFacebook;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // In production builds the secure flag keeps this window's content out of screenshots
            // and the recent-apps preview, so the typed password is not captured there.
            if (WelneRoApplicationInfo.Instance.IsProduction) Window.SetFlags(Android.Views.WindowManagerFlags.Secure, Android.Views.WindowManagerFlags.Secure);

            SetContentView(Resource.Layout.activity_login);
            this.AdjustToolbar(Resource.Id.toolbar);

            _emailTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.emailTextInputLayout);
            _passwordTextInputLayout = FindViewById<TextInputLayout>(Resource.Id.passwordTextInputLayout);
            _emailEditText = FindViewById<EditText>(Resource.Id.emailEditText);
            _passwordEditText = FindViewById<TextInputEditText>(Resource.Id.passwordEditText).AdjustInputTypePassword();
            _loginButton = FindViewById<Button>(Resource.Id.loginButton);
            _forgotPasswordTextView = FindViewById<TextView>(Resource.Id.forgotPasswordTextView);
            _loginButtonProgressBar = FindViewById<ProgressBar>(Resource.Id.loginButtonProgressBar);
            _inputsContainer = FindViewById<ViewGroup>(Resource.Id.inputsContainer);
            _loginErrorContainer = FindViewById<ViewGroup>(Resource.Id.loginErrorContainer);
            SetTitle(Resource.String.LoginActivityTitle);
            _continueWithFacebook = FindViewById<Button>(Resource.Id.continueWithFacebook);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The base dispatch runs first so the touch reaches its target view before the
            // keyboard check.
            var handled = base.DispatchTouchEvent(ev);

            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);

            // The base result is returned unchanged, so hiding the keyboard never changes whether
            // the touch counts as handled.
            return handled;
        }

        public override void Bind(BindingSet<LoginViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The bindings run after each text change, so the view model always holds the current
            // text rather than waiting for a submit.
            bindingSet
                .Bind(_emailEditText)
                .For(v => v.AfterTextChangedBinding())
                .To(vm => vm.Login);

            bindingSet
                .Bind(_passwordEditText)
                .For(v => v.AfterTextChangedBinding())
                .To(vm => vm.Password);

            // A non-empty error from the view model is shown in the field's layout, below the
            // field.
            bindingSet
                .Bind(_emailTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.LoginError);

            bindingSet
                .Bind(_passwordTextInputLayout)
                .For(v => v.ErrorBinding())
                .To(vm => vm.PasswordError);

            bindingSet
                .Bind(_forgotPasswordTextView)
                .For(v => v.ClickBinding())
                .To(vm => vm.ForgotPasswordCommand);

            bindingSet
                .Bind(_loginButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.LoginCommand);

            bindingSet
                .Bind(_continueWithFacebook)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueWithFacebookCommand);

            // The converter inverts IsLoading, so the button is hidden only while a request is in
            // progress.
            bindingSet
                .Bind(_loginButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertVisibleInvisibleValueConverter>();

            bindingSet
                .Bind(_forgotPasswordTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertVisibleInvisibleValueConverter>();

            // The progress bar takes the opposite state of the button: it is shown while loading
            // and gone otherwise.
            bindingSet
                .Bind(_loginButtonProgressBar)
                .For(x => x.VisibilityBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<VisibleGoneValueConverter>();
                       
            // The container is enabled only when IsLoading is false, so its fields cannot be
            // edited while a request is running.
            bindingSet
                .Bind(_inputsContainer)
                .For(x => x.ViewEnabledBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertValueConverter>();

            // Bottom Error message
            bindingSet
                .Bind(_loginErrorContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsErrorVisible)
                .WithConversion<VisibleGoneValueConverter>();
        }

        /// <summary>
        /// The toolbar's up arrow goes through the view model's BackCommand. True is returned even
        /// when that command is null, so the press is always consumed.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Every activity result is handed to FacebookService, and the base implementation is
            // not called here.
            FacebookService.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The context is set again on each resume, so FacebookService works with this activity
            // whenever it comes back to the foreground.
            FacebookService.SetCurrentContext(this);
        }
    }
}
