/*
 * Transparent, history-less portrait activity that shows no screen of its own. Once created, it
 * opts out of view analytics tracking and asks the entry view model to navigate to the initial
 * screen, passing false as the cold-start flag.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels;

namespace WelneRo.BrilaRex.Droid.Views
{
    [Activity(
        Theme = "@style/FrameworkTheme.FullyTransparent",
        NoHistory = true,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public sealed class SecondaryEntryActivity : FrameworkAppCompatActivityBase<EntryViewModel, EmptyParameters>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            IgnoreViewAnalyticsTracking = true;
            
            var isColdStart = false;
            
            ViewModel.NavigateToInitialScreenCommand.Execute(isColdStart);
        }
    }
}
