/*
 * Transparent, portrait, history-less activity that skips view analytics tracking and, right after
 * creation, has EntryViewModel navigate to the initial screen.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Droid.Views
{
    [Activity(
        NoHistory = true,
        Theme = "@style/FrameworkTheme.FullyTransparent",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public sealed class SecondaryEntryActivity : FrameworkAppCompatActivityBase<EntryViewModel, EmptyParameters>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            IgnoreViewAnalyticsTracking = true;

            // Passed as the command parameter so this entry path navigates without the update
            // check.
            bool checkForUpdates = false;
            ViewModel.NavigateToInitialScreenCommand.Execute(checkForUpdates);
        }
    }
}
