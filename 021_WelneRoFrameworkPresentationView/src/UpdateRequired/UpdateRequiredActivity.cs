/*
 * Shows the update-required screen. OnCreate applies an optional theme, sets the layout and finds
 * the app store button. Bind then ties that button's click to OpenAppStorePageCommand.
 */
using Android.App;
using Android.OS;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.UpdateRequired
{
    [Activity]
    public class UpdateRequiredActivity : BindableAppCompatActivityBase<UpdateRequiredViewModel>
    {
        public FrameworkButton OpenAppStorePageButton { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme must be set before SetContentView, or the inflated layout would not use
            // it.
            if (ThemeManager.TryGetTheme(this, out int themeId))
            {
                SetTheme(themeId);
            }

            SetContentView(Resource.Layout.activity_update_required);

            OpenAppStorePageButton = FindViewById<FrameworkButton>(Resource.Id.update_required_open_app_store_page_button);
        }

        public override void Bind(BindingSet<UpdateRequiredViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(OpenAppStorePageButton).For(v => v.ClickBinding()).To(vm => vm.OpenAppStorePageCommand);
        }
    }
}
