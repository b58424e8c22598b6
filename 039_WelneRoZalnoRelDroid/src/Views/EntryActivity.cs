/*
 * Declares the app's launcher activity, shown in portrait with the splash theme and kept out of
 * the back stack; the view intent filter with default and browsable categories lets it receive
 * link launches.
 */
using Android.App;
using Android.Content.PM;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels;

namespace WelneRo.ZalnoRel.Droid.Views
{
    [Activity(
        Name = "com.olo.zalnorel.SplashScreenActivity",
        MainLauncher = true,
        NoHistory = true,
        Theme = "@style/AppTheme.SplashScreen",
        Icon = "@mipmap/ic_launcher",
        ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(
        new[] { Android.Content.Intent.ActionView },
        Categories = new[]
        {
            Android.Content.Intent.CategoryDefault,
            Android.Content.Intent.CategoryBrowsable
        })]
    public sealed class EntryActivity : EntryActivityBase<EntryViewModel>
    {
        public EntryActivity()
            : base()
        {
            // Dynamic links are handled by a framework handler that is registered at construction.
            AddDynamicLinksHandler(new FrameworkDynamicLinksHandler());
        }
    }
}
