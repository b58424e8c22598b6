/*
 * Shows the create-account screen, which offers sign-in with Facebook or a move to sign-up, and
 * ties its views to CreateAccountViewModel. OnCreate inflates the layout and stores the views that
 * Bind later connects to the view model's title, busy indicator and commands, so those lookups
 * must be done before binding. While in front, the activity is the Facebook service's context, and
 * results returned to it are passed on to that service.
 */
namespace WelneRo.BrilaRex.Droid.Views.CreateAccount
{
    using Android.App;
    using Android.OS;
    using Android.Views;
    using Android.Widget;

    using AndroidX.AppCompat.Widget;

    using FlexiMvvm.Bindings;

    using WelneRo.BrilaRex.Droid.Serices.Facebook;
    using WelneRo.BrilaRex.Droid.Utils;
    using WelneRo.Framework.Presentation.Views;
    using WelneRo.Framework.Views;
    using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
    using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
    using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;

    using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
    using Resource = WelneRo.BrilaRex.Droid.Resource;

    [Activity(
        Theme = "@style/AppTheme.NoActionBar")]
    public class CreateAccountActivity : BindableAppCompatActivityBase<CreateAccountViewModel, CreateAccountParameters>
    {
        /// <summary>
        /// Kept so that Bind can reach the app bar's title TextView, because AdjustToolbar turns
        /// the toolbar's own title off.
        /// </summary>
        private CustomAppBarLayout _customAppBarLayout;

        private Button FacebookButton { get; set; }

        private Button SignUpButton { get; set; }

        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(
            Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_create_account);

            _customAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.layoutAppBar);
            // The back arrow shows only when this activity has something below it in the task or
            // in the fragment back stack.
            this.AdjustToolbar(_customAppBarLayout.Toolbar);

            FacebookButton = FindViewById<Button>(Resource.Id.buttonFacebook);
            SignUpButton = FindViewById<Button>(Resource.Id.buttonSignUp);

            View v = this.FindViewById<View>(Resource.Id.viewActivityIndicator);
            var activityIndicatorView = FindViewById<global::WelneRo.Framework.Views.ActivityIndicatorView>(Resource.Id.activityIndicatorView);

            // The holder pairs the spinner with the viewActivityIndicator view, and Bind feeds it
            // the view model's indicator state.
            this.ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, v);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Set on each resume rather than once at creation, so the Facebook service uses this
            // activity whenever it returns to the front.
            FacebookService.SetCurrentContext(this);
        }

        public override void Bind(BindingSet<CreateAccountViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView)
               .For(v => v.TextBinding())
               .To(vm => vm.Title);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(FacebookButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueWithFacebookCommand);

            bindingSet.Bind(SignUpButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateToSignUpCommand);
        }

        public override bool OnSupportNavigateUp()
        {
            // Up goes through the view model's back command instead of finishing the activity
            // directly. Returning true reports Up as handled even when the command is null.
            this.ViewModel
                .NavigateBackCommand?
                .Execute();

            return true;
        }

        /// <summary>Hands the Facebook sign-in screen's result on to the Facebook service, whose callbacks end the sign-in.</summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            FacebookService.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
