using Android.App;
using Plugin.CurrentActivity;

namespace WelneRo.BrilaRex.Infrastructure.Views
{
    public static class ViewProvider
    {
        /// <summary>
        /// Returns the activity in front (null when none is).
        /// </summary>
        public static Activity GetCurrentActivity()
        {
            return CrossCurrentActivity.Current.Activity;
        }
    }
}
