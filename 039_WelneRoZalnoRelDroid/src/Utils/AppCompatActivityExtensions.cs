/*
 * Helpers for activity setup and navigation. One installs a layout toolbar as the support action
 * bar, with a back-arrow icon, an accessibility label and no title. The other starts an activity
 * as the root of a fresh task.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    internal static class AppCompatActivityExtensions
    {
        public static void AdjustToolbar(this AppCompatActivity appCompatActivity, int resourceIdToolbar)
        {
            var toolbar = appCompatActivity.FindViewById<Toolbar>(resourceIdToolbar);
            // Must run before SupportActionBar is read, because that property returns the bar that
            // wraps this toolbar.
            appCompatActivity.SetSupportActionBar(toolbar);

            Drawable backButtonDrawable = ContextCompat.GetDrawable(appCompatActivity, Resource.Drawable.back_icon);

            var supportActionBar = appCompatActivity.SupportActionBar;
            supportActionBar.SetDisplayShowTitleEnabled(false);
            supportActionBar.SetDisplayHomeAsUpEnabled(true);
            supportActionBar.SetHomeAsUpIndicator(backButtonDrawable);
            supportActionBar.SetHomeActionContentDescription(Common.Resources.Strings.Accessibility_Back_Text);
        }

        public static void StartActivityWithoutBackStack<TActivity, TParameters>(TParameters parameters = null)
            where TActivity : Activity
            where TParameters : Parameters
        {
            // The application context is not an activity, so starting from it needs NewTask.
            // ClearTask then removes the existing activities, so Back cannot return to them.
            var context = Android.App.Application.Context;
            var intent = new Intent(context, typeof(TActivity));
            intent.AddFlags(ActivityFlags.NewTask |
                            ActivityFlags.ClearTask |
                            ActivityFlags.ClearTop |
                            ActivityFlags.SingleTop);

            // Parameters are optional; with null the intent carries only the target type and
            // flags.
            if (parameters != null)
            {
                intent.PutParameters(parameters);
            }

            context.StartActivity(intent);
        }
    }
}
