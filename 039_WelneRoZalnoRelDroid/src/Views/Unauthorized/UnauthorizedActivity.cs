/*
 * Shows a portrait-only screen whose single button runs the view model's command for going to the
 * welcome screen.
 */
using Android.OS;
using Android.App;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Presentation.ViewModels.Unauthorized;
using Android.Content.PM;
using WelneRo.ZalnoRel.Droid.Views.Base;

namespace WelneRo.ZalnoRel.Droid.Views.Unauthorized
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UnauthorizedActivity : BindableAppCompatActivityBase<UnauthorizedViewModel>
    {
        private Button _goToWelcomeButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout has to be set before FindViewById, or the button lookup finds nothing.
            SetContentView(Resource.Layout.unauthorized_activity);
            _goToWelcomeButton = FindViewById<Button>(Resource.Id.goToWelcomeButton);
        }

        public override void Bind(BindingSet<UnauthorizedViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            // Bind uses _goToWelcomeButton, so it relies on OnCreate having assigned it first.
            bindingSet.Bind(_goToWelcomeButton).For(v => v.ClickBinding()).To(vm => vm.GoToWelcomeCommand);
        }
    }
}
