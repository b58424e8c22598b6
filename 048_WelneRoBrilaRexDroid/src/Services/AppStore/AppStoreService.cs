/*
 * Opens the app's store listing. It first tries the Play Store app through a market URI. If no
 * activity can handle that URI, it opens the same listing as a web page.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using WelneRo.Framework.Core.Services.AppStore;
using Plugin.CurrentActivity;

namespace WelneRo.BrilaRex.Droid.Services.AppStore
{
    public class AppStoreService : IAppStoreService
    {
        /// <summary>
        /// Launch the play store on the app page.  Fallback to the web browser
        /// </summary>
        public Task OpenAppPageInStoreAsync()
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Uri.Parse("market://details?id=com.velvetix.mobile.brilarex"));
                // Android requires NewTask when an activity is started from the application
                // context rather than from an activity.
                intent.AddFlags(ActivityFlags.NewTask);

                CrossCurrentActivity.Current.AppContext.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                var intent = new Intent(Intent.ActionView, 
                    Uri.Parse("https://play.google.com/store/apps/details?id=com.velvetix.mobile.brilarex"));
                intent.AddFlags(ActivityFlags.NewTask);

                CrossCurrentActivity.Current.AppContext.StartActivity(intent);
            }

            // Both launches finish synchronously, so a completed task is returned. Exceptions
            // other than ActivityNotFoundException reach the caller.
            return Task.CompletedTask;
        }
    }
}
