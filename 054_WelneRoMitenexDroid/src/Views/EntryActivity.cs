/*
 * Launcher activity shown with the splash theme. It leaves no history entry, is fixed to portrait,
 * and also accepts browsable VIEW intents so links can open the app.
 */
using Android.App;
using Android.Content.PM;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels;

namespace WelneRo.Mitenex.Droid.Views
{
    [Activity(Theme = "@style/AppTheme.SplashScreen",
        MainLauncher = true,
        NoHistory = true,
        ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable })]
    public sealed class EntryActivity : EntryActivityBase<EntryViewModel>
    {
        public EntryActivity()
        {
            // Registered in the constructor, before any activity lifecycle callback runs.
            AddDynamicLinksHandler(new FrameworkDynamicLinksHandler());
        }
    }
}
