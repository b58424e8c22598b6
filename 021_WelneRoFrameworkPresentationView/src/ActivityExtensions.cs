/*
 * Makes the toolbar found by toolbarId the support action bar of an AppCompat activity, hiding its
 * title and giving it the back icon and a spoken label.
 */
using Android.App;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;

namespace WelneRo.Framework.Presentation.Views
{
    public static class ActivityExtensions
    {
        public static void AdjustToolbar(this Activity activity, int toolbarId, bool allowBackNavigation = true)
        {
            // Any other Activity has no support action bar, so for it the call changes nothing.
            if (activity is AppCompatActivity appCompatActivity)
            {
                var toolbar = activity.FindViewById<Toolbar>(toolbarId);
                appCompatActivity.SetSupportActionBar(toolbar);
                // Only the arrow's visibility depends on the flag.
                appCompatActivity.SupportActionBar.SetDisplayHomeAsUpEnabled(allowBackNavigation);
                appCompatActivity.SupportActionBar.SetDisplayShowTitleEnabled(false);
                appCompatActivity.SupportActionBar.SetHomeAsUpIndicator(ContextCompat.GetDrawable(activity, Resource.Drawable.ic_back_24));
                appCompatActivity.SupportActionBar.SetHomeActionContentDescription(WelneRo.Framework.Resources.Strings.Accessibility_Back);
            }
        }
    }
}
