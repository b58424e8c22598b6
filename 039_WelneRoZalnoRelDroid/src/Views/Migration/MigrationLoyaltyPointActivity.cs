/*
 * Shows a loyalty-point migration screen with a continue button and a maybe-later button, wired to
 * a MigrationLoyaltyPointViewModel through FlexiMvvm bindings. OnCreate inflates the layout and
 * stores the two buttons and a progress bar in fields. Bind then attaches those fields to the view
 * model, so they must be set before Bind runs. The buttons and the progress bar all follow
 * ActivityIndicatorViewModel.IsLoading. The toolbar up arrow runs the same BackCommand as the
 * maybe-later button.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.Core.View;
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
    [Activity(Theme = "@style/AppTheme.NoActionBar.Dark",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class MigrationLoyaltyPointActivity :
        BindableAppCompatActivityBase<MigrationLoyaltyPointViewModel, MigrationLoyaltyPointParameters>
    {
        private Button _continueButton;
        private Button _maybeLaterButton;
        private ProgressBar _continueButtonProgressBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_migration_loyalty_point);

            // These lookups must come after SetContentView, because FindViewById searches the
            // layout that call inflates.
            _continueButton = FindViewById<Button>(Resource.Id.migration_loyalty_point_button);
            _maybeLaterButton = FindViewById<Button>(Resource.Id.migration_loyalty_point_maybe_button);
            _continueButtonProgressBar = FindViewById<ProgressBar>(Resource.Id.migration_loyalty_point_button_progress_bar);

            SetTitle(Resource.String.migration_loyalty_point_title);
        }

        public override void Bind(BindingSet<MigrationLoyaltyPointViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(_continueButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ContinueCommand);

            bindingSet.Bind(_maybeLaterButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.BackCommand);
                      
            // Both buttons and the progress bar watch the same IsLoading flag through different
            // converters: InvertVisibleInvisibleValueConverter for the buttons and
            // VisibleGoneValueConverter for the progress bar.
            bindingSet.Bind(_continueButton)
                    .For(v => v.VisibilityBinding())
                    .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                    .WithConversion(new InvertVisibleInvisibleValueConverter());

            bindingSet.Bind(_maybeLaterButton)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                      .WithConversion(new InvertVisibleInvisibleValueConverter());

            bindingSet.Bind(_continueButtonProgressBar)
                        .For(x => x.VisibilityBinding())
                        .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                        .WithConversion(new VisibleGoneValueConverter());
        }

        public override bool OnSupportNavigateUp()
        {
            // Returning true tells Android that up navigation is handled here. If BackCommand is
            // null nothing runs, yet the method still reports it as handled.
            ViewModel.BackCommand?.Execute();

            return true;
        }
    }
}
