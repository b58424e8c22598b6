/*
 * Shows an update-required screen whose only control is a button that runs GoToStoreCommand on the
 * view model. The activity takes no navigation parameters, unlike screens built on the two-type
 * base.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.UpdateApplication;

namespace WelneRo.ZalnoRel.Droid.Views.UpdateApplication
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class UpdateApplicationActivity : BindableAppCompatActivityBase<UpdateApplicationViewModel>
    {
        private Button _goToStoreButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_update_application);

            // The button must be found here before Bind runs, since Bind reads this field.
            _goToStoreButton = FindViewById<Button>(Resource.Id.ufm_btn_goToStore);
        }

        public override void Bind(BindingSet<UpdateApplicationViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Only the click is bound, and the button's label comes from the layout.
            bindingSet.Bind(_goToStoreButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.GoToStoreCommand);
        }
    }
}
