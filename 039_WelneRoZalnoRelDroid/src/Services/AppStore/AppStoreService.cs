using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Plugin.CurrentActivity;
using WelneRo.ZalnoRel.Application.Services.AppStore;

namespace WelneRo.ZalnoRel.Droid.Services.AppStore
{
    public class AppStoreService : IAppStoreService
    {
        public Task OpenAppPageInStoreAsync()
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Uri.Parse("market://details?id=com.olo.zalnorel"));
                // NewTask is needed because the activity is started from the application context
                // rather than from an activity.
                intent.AddFlags(ActivityFlags.NewTask);
                CrossCurrentActivity.Current.AppContext.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                var intent = new Intent(Intent.ActionView, Uri.Parse("https://play.google.com/store/apps/details?id=com.olo.zalnorel"));
                intent.AddFlags(ActivityFlags.NewTask);
                CrossCurrentActivity.Current.AppContext.StartActivity(intent);
            }

            return Task.CompletedTask;
        }
    }
}
