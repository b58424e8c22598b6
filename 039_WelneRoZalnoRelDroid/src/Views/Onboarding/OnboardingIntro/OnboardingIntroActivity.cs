/*
 * Runs the first onboarding screen as a portrait, bindable activity. OnCreate inflates the layout,
 * fills the header and both buttons with localized strings, and keeps the two buttons in fields.
 * Bind later ties their clicks to the view model's ContinueCommand and MaybeLaterCommand. Because
 * Bind reads those fields, it relies on OnCreate having run first; before that both buttons are
 * still null.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Droid.Views.Onboarding.OnboardingIntro
{
    /// <summary>
    /// First onboarding screen: continue into the pages, or leave for home with maybe later.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingIntroActivity : BindableAppCompatActivityBase<OnboardingIntroViewModel>
    {
        /// <summary>
        /// Kept in a field because Bind needs the button after OnCreate has finished; it stays null
        /// until the layout is set.
        /// </summary>
        private Button _continueButton;
        private Button _maybeLaterButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must come before the FindViewById calls, which only search the inflated layout and
            // return null without it.
            SetContentView(Resource.Layout.activity_onboarding_intro);

            // The header is filled once from the localized strings and never bound, so it needs no
            // field.
            FindViewById<TextView>(Resource.Id.text_view_onboarding_intro_header).Text = Strings.OnboardingIntro_Header_Text;
            _continueButton = FindViewById<Button>(Resource.Id.button_onboarding_intro_continue);
            _continueButton.Text = Strings.OnboardingIntro_Continue_Button_Text;
            _maybeLaterButton = FindViewById<Button>(Resource.Id.button_onboarding_intro_maybe_later);
            _maybeLaterButton.Text = Strings.OnboardingIntro_Maybe_Later_Button_Text;
        }

        public override void Bind(BindingSet<OnboardingIntroViewModel> bindingSet)
        {
            // The base implementation runs first; the click bindings below are added to the same
            // set.
            base.Bind(bindingSet);

            bindingSet.Bind(_continueButton).For(v => v.ClickBinding()).To(vm => vm.ContinueCommand);
            bindingSet.Bind(_maybeLaterButton).For(v => v.ClickBinding()).To(vm => vm.MaybeLaterCommand);
        }
    }
}
