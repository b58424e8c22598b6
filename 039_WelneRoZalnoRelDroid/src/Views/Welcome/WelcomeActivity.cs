/*
 * Shows the portrait-only welcome screen. It has a header, a subheader, two authorization option
 * buttons, a guest button and a loading overlay. OnCreate inflates the layout and stores each view
 * in a private property. Bind then connects those views to the WelcomeViewModel, so it relies on
 * OnCreate having run first. Every button gets both its title and its click command from the view
 * model.
 */
using Android.OS;
using Android.App;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.Welcome;
using Android.Content.PM;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Bindings;

namespace WelneRo.ZalnoRel.Droid.Views.Welcome
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class WelcomeActivity : BindableAppCompatActivityBase<WelcomeViewModel>
    {
        /// <summary>
        /// Private auto-properties holding view references. They are null until OnCreate assigns
        /// them.
        /// </summary>
        TextView HeaderTextView { get; set; }

        TextView SubheaderTextView { get; set; }

        Button FirstAuthorizationOptionButton { get; set; }

        Button SecondAuthorizationOptionButton { get; set; }

        Button ContinueAsGuestButton { get; set; }

        LoadingLayoutView LoadingView { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before any FindViewById call, since the lookups below search
            // the inflated content.
            SetContentView(Resource.Layout.welcome_activity);

            HeaderTextView = FindViewById<TextView>(Resource.Id.header_text_view);
            SubheaderTextView = FindViewById<TextView>(Resource.Id.subheader_text_view);
            FirstAuthorizationOptionButton = FindViewById<Button>(Resource.Id.first_authorization_option_button);
            SecondAuthorizationOptionButton = FindViewById<Button>(Resource.Id.second_authorization_option_button);
            ContinueAsGuestButton = FindViewById<Button>(Resource.Id.continue_as_guest_button);

            // The raw frame is wrapped in LoadingLayoutView, which is the object Bind attaches
            // IsLoadingBinding to.
            var loadingLayoutView = FindViewById<FrameLayout>(Resource.Id.loading_view);
            LoadingView = new LoadingLayoutView(loadingLayoutView);
        }

        /// <summary>
        /// Each button takes two bindings, one for its text and one for its click, so titles and
        /// actions both stay under view model control.
        /// </summary>
        public override void Bind(BindingSet<WelcomeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(HeaderTextView).For(v => v.TextBinding()).To(vm => vm.HeaderText);
            bindingSet.Bind(SubheaderTextView).For(v => v.TextBinding()).To(vm => vm.SubheaderText);
            bindingSet.Bind(FirstAuthorizationOptionButton).For(v => v.TextBinding()).To(vm => vm.FirstAuthorizationOptionTitle);
            bindingSet.Bind(FirstAuthorizationOptionButton).For(v => v.ClickBinding()).To(vm => vm.FirstAuthorizationOptionCommand);
            bindingSet.Bind(SecondAuthorizationOptionButton).For(v => v.TextBinding()).To(vm => vm.SecondAuthorizationOptionTitle);
            bindingSet.Bind(SecondAuthorizationOptionButton).For(v => v.ClickBinding()).To(vm => vm.SecondAuthorizationOptionCommand);
            bindingSet.Bind(ContinueAsGuestButton).For(v => v.TextBinding()).To(vm => vm.GuestButtonText);
            bindingSet.Bind(ContinueAsGuestButton).For(v => v.ClickBinding()).To(vm => vm.ContinueAsGuestCommand);
            // Loading state comes from the nested ActivityIndicatorViewModel rather than a
            // property on WelcomeViewModel itself.
            bindingSet.Bind(LoadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
        }
    }
}
