/*
 * Makes an activity's toolbar its support action bar. It hides the title, uses a back-arrow
 * drawable as the Up icon and gives that icon a localized accessibility label. The one-toolbar
 * overloads show Up only when HasNavigationBackStack is true, while the overload with
 * hideBackButton leaves that choice to the caller. A null activity makes each AdjustToolbar return
 * without doing anything.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using Android.Graphics.Drawables;

    using AndroidX.AppCompat.App;
    using AndroidX.AppCompat.Widget;
    using AndroidX.Core.Content;
    using WelneRo.BrilaRex.Common.Resources;

    using Activity = Android.App.Activity;

    internal static class AppCompatActivityExtensions
    {
        public static void AdjustToolbar(this AppCompatActivity appCompatActivity, int resourceIdToolbar)
        {
            if (appCompatActivity == null)
            {
                return;
            }

            // The toolbar is looked up in the activity's current layout, so SetContentView must
            // have run first.
            var toolbar = ((Activity)appCompatActivity).FindViewById<Toolbar>(resourceIdToolbar);
            appCompatActivity.AdjustToolbar(toolbar);
        }

        public static void AdjustToolbar(this AppCompatActivity appCompatActivity, Toolbar toolbar)
        {
            if (appCompatActivity == null)
            {
                return;
            }

            appCompatActivity.SetSupportActionBar(toolbar);

            Drawable? arrowBackDrawable = ContextCompat.GetDrawable(appCompatActivity, global::WelneRo.BrilaRex.Droid.Resource.Drawable.back_arrow);
            ActionBar? actionBar = appCompatActivity.SupportActionBar;

            // Up is shown only when there is somewhere to go back to.
            bool hasNavigationBackStack = appCompatActivity.HasNavigationBackStack();

            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayHomeAsUpEnabled(hasNavigationBackStack);
            actionBar.SetHomeAsUpIndicator(arrowBackDrawable);
            actionBar.SetHomeActionContentDescription(Strings.Accessibility_Back_Text);
        }

        public static void AdjustToolbar(this AppCompatActivity appCompatActivity, Toolbar toolbar, bool hideBackButton)
        {
            if (appCompatActivity == null)
            {
                return;
            }

            appCompatActivity.SetSupportActionBar(toolbar);

            Drawable? arrowBackDrawable = ContextCompat.GetDrawable(appCompatActivity, global::WelneRo.BrilaRex.Droid.Resource.Drawable.back_arrow);
            ActionBar? actionBar = appCompatActivity.SupportActionBar;

            actionBar.SetDisplayShowTitleEnabled(false);
            actionBar.SetDisplayHomeAsUpEnabled(!hideBackButton);
            actionBar.SetHomeAsUpIndicator(arrowBackDrawable);
            actionBar.SetHomeActionContentDescription(Strings.Accessibility_Back_Text);
        }

        /// <summary>
        /// True when another activity sits below this one in the task or the fragment back stack
        /// has entries. Example: a root activity with no back-stack transactions gives false, and
        /// the same activity after one AddToBackStack gives true.
        /// </summary>
        public static bool HasNavigationBackStack(this AppCompatActivity appCompatActivity)
             => !((Activity)appCompatActivity).IsTaskRoot ||
                    appCompatActivity.SupportFragmentManager.BackStackEntryCount > 0;
    }
}
