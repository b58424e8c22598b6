/*
 * Runs the last onboarding screen in portrait. OnCreate inflates the layout and sets the prompt
 * and done-button texts from localized strings. Bind then connects the done button's click to the
 * view model's DoneCommand, using the button field that OnCreate assigned.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Droid.Views.Onboarding.OnboardingOutro
{
    /// <summary>
    /// Last onboarding screen; done goes home.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingOutroActivity : BindableAppCompatActivityBase<OnboardingOutroViewModel>
    {
        /// <summary>
        /// Null until OnCreate runs; Bind reads it to attach the click binding.
        /// </summary>
        private Button _doneButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_onboarding_outro);

            // The prompt is static text, set once and not bound, so no field keeps the view.
            FindViewById<TextView>(Resource.Id.text_view_onboarding_outro_prompt).Text = Strings.Onboarding_Outro_Prompt;
            _doneButton = FindViewById<Button>(Resource.Id.button_onboarding_outro_done);
            _doneButton.Text = Strings.Onboarding_Outro_Done_Button_Text;
        }

        public override void Bind(BindingSet<OnboardingOutroViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_doneButton).For(v => v.ClickBinding()).To(vm => vm.DoneCommand);
        }
    }
}
