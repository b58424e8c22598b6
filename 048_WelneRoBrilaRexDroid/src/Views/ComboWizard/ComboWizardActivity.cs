/*
 * Hosts the combo wizard and lets its view model choose which wizard mode fills the screen. The
 * view model raises one of two interactions. The matching handler builds a default or extended
 * fragment from the request parameters and swaps it into the content container. Both toolbar up
 * and the hardware back button go to NavigateBackCommand, so the view model decides what going
 * back means.
 */
using AndroidX.Core.Content;
using AndroidX.ViewPager.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended;
using Fragment = AndroidX.Fragment.App.Fragment;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.Default;
using WelneRo.BrilaRex.Droid.Views.ComboWizard.Extended;

#pragma warning disable 618

namespace WelneRo.BrilaRex.Droid.Views.ComboWizard
{
    [Activity(Theme="@style/AppTheme.NoActionBar")]
    public class ComboWizardActivity : BindableAppCompatActivityBase<ComboWizardViewModel, ComboWizardParameters>
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            // The layout must be set before the subscriptions below, because both handlers place
            // fragments into activity_combo_wizard_content, which comes from this layout.
            SetContentView(Resource.Layout.activity_combo_wizard);
            
            ViewModel.SetupDefaultModeInteraction.RequestedWeakSubscribe(SetupDefaultMode_Requested);
            ViewModel.SetupExtendedModeInteraction.RequestedWeakSubscribe(SetupExtendedMode_Requested);
        }

        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();
            // Returning true marks up navigation as handled, even when NavigateBackCommand is null
            // and nothing runs.
            return true;
        }

        public override void OnBackPressed()
        {
            // The base method is not called, so the system's default back action does not happen
            // and the view model alone handles it.
            ViewModel.NavigateBackCommand?.Execute();
        }

        private void SetupDefaultMode_Requested(
            object? sender,
            InteractionRequestedEventArgs<DefaultComboWizardParameters> e)
        {
            var parameters = e.Request;
            Fragment fragment = DefaultComboWizardFragment.NewInstance(parameters);
            
            // Replace keeps at most one wizard fragment in the container when the mode changes.
            // The transaction is not added to the back stack, so back presses never return to an
            // earlier mode's fragment.
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.activity_combo_wizard_content, fragment)
                .Commit();
        }

        private void SetupExtendedMode_Requested(
            object? sender,
            InteractionRequestedEventArgs<ExtendedComboWizardParameters> e)
        {
            var parameters = e.Request;
            Fragment fragment = ExtendedComboWizardFragment.NewInstance(parameters);
            
            // Same steps as the default mode, but with the extended fragment built from its own
            // parameter type.
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.activity_combo_wizard_content, fragment)
                .Commit();
        }
    }
}
