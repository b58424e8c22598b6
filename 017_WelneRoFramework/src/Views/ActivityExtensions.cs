/*
 * Returns an activity's content root as a FrameLayout, the container that InAppNotification adds
 * its banners into.
 */
using Android.App;
using Android.Widget;

namespace WelneRo.Framework.Views
{
    public static class ActivityExtensions
    {
        public static FrameLayout GetRootView(this Activity activity)
        {
            return activity.FindViewById<FrameLayout>(global::Android.Resource.Id.Content);
        }
    }
}
