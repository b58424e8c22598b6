/*
 * Shows the onboarding screen. OnCreate sets the layout and looks up the continue button and the
 * activity indicator. Bind then connects the indicator to the view model's loading state and the
 * button to ContinueCommand. Bind reads the fields set in OnCreate.
 */
using Android.App;
using Android.OS;
using Android.Views;

using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;

using FlexiMvvm.Bindings;

using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.Onboarding;

namespace WelneRo.BrilaRex.Droid.Views.Onboarding
{
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class OnboardingActivity : BindableAppCompatActivityBase<OnboardingViewModel>
    {
        public FrameworkButton ContinueButton { get; private set; }

        /// <summary>
        /// This holder is kept as a field because it is created in OnCreate and used later in Bind.
        /// </summary>
        private CoordinatorActivityIndicatorViewHolder _activityIndicatorViewHolder;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // base.OnCreate runs before SetContentView, and the view lookups come after it, since
            // FindViewById searches the content that was just set.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.onboarding);

            ContinueButton = FindViewById<FrameworkButton>(Resource.Id.onboarding_continueBtn);

            // The root layout is passed along with the indicator to build its holder.
            var coordinatorLayout = FindViewById<View>(Resource.Id.onboarding_layout);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.onboarding_activityIndicatorView);
            _activityIndicatorViewHolder =
                new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, coordinatorLayout);
        }

        public override void Bind(FlexiMvvm.Bindings.BindingSet<OnboardingViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_activityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            // Clicks on the continue button run ContinueCommand.
            bindingSet.Bind(ContinueButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ContinueCommand);
        }
    }
}
