/*
 * Shows the sign-in choice screen: a title, a subtitle, an authorize button and a
 * continue-with-Facebook button, all driven by AuthorizationTypeViewModel through FlexiMvvm
 * bindings. OnCreate inflates the layout and fills the view fields, and Bind reads those fields,
 * so the lookups must happen before bindings are applied. The activity also feeds FacebookService:
 * it registers itself as the current context on every resume and hands activity results over to
 * it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Serices.Facebook;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType;

namespace WelneRo.ZalnoRel.Droid.Views.AuthorizationType
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AuthorizationTypeActivity : BindableAppCompatActivityBase<AuthorizationTypeViewModel, AuthorizationTypeParameters>
    {
        private TextView _titleTextView;
        private TextView _subtitleTextView;

        private Button _continueWithFacebookButton;
        private Button _authorizeButton;

        private LoadingLayoutView _loadingView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_authorization_type);

            this.AdjustToolbar(Resource.Id.toolbar);

            _titleTextView = FindViewById<TextView>(Resource.Id.ufm_tv_title);
            _subtitleTextView = FindViewById<TextView>(Resource.Id.ufm_tv_subtitle);

            _continueWithFacebookButton = FindViewById<Button>(Resource.Id.ufm_btn_continueWithFacebook);
            _authorizeButton = FindViewById<Button>(Resource.Id.ufm_btn_authorize);

            // The loading overlay wraps this FrameLayout, and its IsLoading binding follows
            // ActivityIndicatorViewModel.IsLoading.
            var loadingViewGroup = FindViewById<FrameLayout>(Resource.Id.ufm_fl_loading);
            _loadingView = new LoadingLayoutView(loadingViewGroup);
        }

        public override void Bind(BindingSet<AuthorizationTypeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            bindingSet.Bind(_titleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(_subtitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Subtitle);

            // The authorize button gets two bindings: clicks run AuthorizeCommand and its label
            // comes from AuthorizeButtonName.
            bindingSet.Bind(_authorizeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.AuthorizeCommand);

            bindingSet.Bind(_authorizeButton)
                .For(v => v.TextBinding())
                .To(vm => vm.AuthorizeButtonName);

            bindingSet.Bind(_continueWithFacebookButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueWithFacebookCommand);
        }

        /// <summary>
        /// The toolbar Up action runs the view model's BackCommand instead of the default
        /// navigation. It returns true even when ViewModel is still null and nothing runs.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel?.BackCommand.Execute();

            return true;
        }

        /// <summary>
        /// Every result is handed to FacebookService and base is not called.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            FacebookService.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnResume()
        {
            // The activity is registered on each resume so FacebookService always holds the
            // instance that is currently in front.
            base.OnResume();

            FacebookService.SetCurrentContext(this);
        }
    }
}
