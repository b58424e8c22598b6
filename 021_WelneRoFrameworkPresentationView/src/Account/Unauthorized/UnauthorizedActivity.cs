/*
 * Shows the unauthorized screen. OnCreate applies an optional theme, inflates the layout and looks
 * up the sign-in button, and Bind wires that button's click to the view model's sign-in command.
 */
using Android.App;
using Android.OS;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Account.Unauthorized
{
    [Activity]
    public class UnauthorizedActivity : BindableAppCompatActivityBase<UnauthorizedViewModel>
    {
        public FrameworkButton SignInButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // SetTheme runs before SetContentView so the inflated views pick up the theme; with no
            // theme found, the default is kept.
            if (ThemeManager.TryGetTheme(this, out int themeId))
            {
                SetTheme(themeId);
            }

            SetContentView(Resource.Layout.activity_unauthorized);

            SignInButton = FindViewById<FrameworkButton>(Resource.Id.unauthorized_sign_in_button);
        }

        public override void Bind(BindingSet<UnauthorizedViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(SignInButton).For(v => v.ClickBinding()).To(vm => vm.SignInCommand);
        }
    }
}
