/*
 * Launcher activity on a splash theme, which also receives view intents from browsable links.
 */
using Android.App;
using Android.Content.PM;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels;

namespace WelneRo.BrilaRex.Droid.Views
{
    /// <summary>
    /// NoHistory keeps the activity out of the back stack, so going back never returns to it.
    /// </summary>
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
            // Added in the constructor so the handler is in place before any lifecycle method
            // runs.
            AddDynamicLinksHandler(new FrameworkDynamicLinksHandler());
        }
    }
}
