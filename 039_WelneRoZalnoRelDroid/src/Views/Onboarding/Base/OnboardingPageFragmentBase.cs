using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Droid.Views.Onboarding.Base
{
    /// <summary>
    /// Frame shared by the onboarding pages: a panel that each page inflates its own layout into,
    /// the skip and next buttons bound to the page view model's commands, and a loading overlay.
    /// </summary>
    public class OnboardingPageFragmentBase<TViewModel> : BindableFragmentBase<TViewModel>
        where TViewModel : OnboardingPageViewModelBase
    {
        private Button _skipButton;
        private Button _nextButton;

        protected LoadingLayoutView LoadingView { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_onboarding_page, container, false);

            _skipButton = view.FindViewById<Button>(Resource.Id.button_onboarding_page_skip);
            _skipButton.Text = Strings.Onboarding_Skip_Button_Text;
            _nextButton = view.FindViewById<Button>(Resource.Id.button_onboarding_page_next);
            _nextButton.Text = Strings.Onboarding_Next_Button_Text;

            LoadingView = new LoadingLayoutView(view.FindViewById<FrameLayout>(Resource.Id.loading_view));

            return view;
        }

        public override void Bind(BindingSet<TViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_skipButton).For(v => v.ClickBinding()).To(vm => vm.SkipCommand);
            bindingSet.Bind(_nextButton).For(v => v.ClickBinding()).To(vm => vm.NextCommand);
        }
    }
}
