/*
 * Runs the welcome screen. OnCreate inflates the layout and finds the header, the description,
 * three buttons and the activity indicator, and Bind connects them to WelcomeViewModel. The screen
 * has no text of its own: the header, the description and every button label come from the view
 * model, and each button runs a navigation command from it.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Presentation.ViewModels.Welcome;

namespace WelneRo.BrilaRex.Droid.Views.Welcome
{
    /// <summary>
    /// First screen without a session: create an account, sign in, or skip as a guest.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class WelcomeActivity : BindableAppCompatActivityBase<WelcomeViewModel, WelcomeParameters>
    {
        private TextView HeaderTextView { get; set; }

        private TextView DescriptionTextView { get; set; }

        private Button CreateAccountButton { get; set; }

        private Button SignInButton { get; set; }

        private Button SkipButton { get; set; }

        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must run before the lookups below, because they search this layout.
            SetContentView(Resource.Layout.activity_welcome);

            HeaderTextView = FindViewById<TextView>(Resource.Id.welcome_header_textview);
            DescriptionTextView = FindViewById<TextView>(Resource.Id.welcome_description_textview);
            CreateAccountButton = FindViewById<Button>(Resource.Id.welcome_create_account_button);
            SignInButton = FindViewById<Button>(Resource.Id.welcome_sign_in_button);
            SkipButton = FindViewById<Button>(Resource.Id.welcome_skip_button);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.welcome_activity_indicator);
            // The indicator holder is given the content view as well as the indicator itself.
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, FindViewById(Resource.Id.welcome_content));
        }

        public override void Bind(BindingSet<WelcomeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(HeaderTextView).For(v => v.TextBinding()).To(vm => vm.Header);
            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.Description);
            // Each button is bound twice, once for its label and once for its click. The labels
            // come from string properties named like the buttons themselves.
            bindingSet.Bind(CreateAccountButton).For(v => v.TextBinding()).To(vm => vm.CreateAccountButton);
            bindingSet.Bind(CreateAccountButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToSignUpCommand);
            bindingSet.Bind(SignInButton).For(v => v.TextBinding()).To(vm => vm.SignInButton);
            bindingSet.Bind(SignInButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToSignInCommand);
            bindingSet.Bind(SkipButton).For(v => v.TextBinding()).To(vm => vm.SkipButton);
            // Skip runs NavigateToMainCommand, so the user goes on without creating an account or
            // signing in.
            bindingSet.Bind(SkipButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToMainCommand);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
