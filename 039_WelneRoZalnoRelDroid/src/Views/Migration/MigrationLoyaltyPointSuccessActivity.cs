/*
 * Shows the screen that follows a loyalty-point migration, with one button bound to the
 * ThanksCommand of MigrationLoyaltyPointSuccessViewModel. OnCreate inflates the layout and stores
 * the button, which Bind then attaches, so the lookup must happen before binding. The toolbar up
 * arrow runs the same ThanksCommand, so both ways out of the screen go through one command.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;

namespace WelneRo.ZalnoRel.Droid.Views.Migration
{
    [Activity(Theme = "@style/AppTheme.NoActionBar",
    ScreenOrientation = ScreenOrientation.Portrait)]
    public class MigrationLoyaltyPointSuccessActivity :
        BindableAppCompatActivityBase<MigrationLoyaltyPointSuccessViewModel, MigrationLoyaltyPointParameters>
    {
        private Button _submitButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_migration_loyalty_point_success);

            _submitButton = FindViewById<Button>(Resource.Id.migration_loyalty_point_success_button);
            
            SetTitle(Resource.String.migration_loyalty_point_success_title);
        }

        public override void Bind(BindingSet<MigrationLoyaltyPointSuccessViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(_submitButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ThanksCommand);
        }

        public override bool OnSupportNavigateUp()
        {
            // The null-conditional call skips execution when ThanksCommand is null, but true is
            // still returned, so Android treats up navigation as handled either way.
            ViewModel.ThanksCommand?.Execute();

            return true;
        }
    }
}
