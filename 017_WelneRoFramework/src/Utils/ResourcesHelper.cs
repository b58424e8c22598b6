/*
 * Resolves dimension and colour resource ids into pixel and Color values.
 */
using Android.Graphics;
using AndroidX.Core.Content.Resources;
using Plugin.CurrentActivity;

namespace WelneRo.Framework.Utils
{
    public static class ResourcesHelper
    {
        public static int GetDimensionInPixels(int resourceId)
        {
            // The float dimension is truncated by the cast, e.g. 12.7 becomes 12.
            return (int)CrossCurrentActivity.Current.Activity.Resources.GetDimension(resourceId);
        }

        public static Color GetColor(int resourceId)
        {
            // Uses the application context with a null theme, unlike the activity-based dimension
            // lookup above.
            int color = ResourcesCompat.GetColor(global::Android.App.Application.Context.Resources, resourceId, null);
            return new Color(color);
        }
    }
}
