/*
 * Reads dimensions, colours, drawables and theme attributes from the application context tracked
 * by CrossCurrentActivity, so callers need no Context of their own. Each call fetches the context
 * again.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using AndroidX.Core.Content.Resources;
using Plugin.CurrentActivity;
using Color = Android.Graphics.Color;

namespace WelneRo.Mitenex.Droid.Utils
{
    public static class ResourcesHelper
    {
        public static int GetDimensionInPixels(int resourceId)
        {
            var context = CrossCurrentActivity.Current.AppContext;
            // GetDimension returns pixels as a float, and the cast truncates them, so 10.7 becomes
            // 10.
            return (int) context.Resources.GetDimension(resourceId);
        }

        public static Color GetColor(int resourceId)
        {
            var context = CrossCurrentActivity.Current.AppContext;
            var theme = context.Theme;
            // ResourcesCompat resolves theme-dependent colours on every API level. Its packed ARGB
            // int is then wrapped in a Color.
            var color = ResourcesCompat.GetColor(context.Resources, resourceId, theme);
            return new Color(color);
        }

        public static Drawable GetDrawable(int resourceId)
        {
            var context = CrossCurrentActivity.Current.AppContext;
            return context.GetDrawable(resourceId);
        }

        public static int GetAttributeValueInPixels(int attributeId)
        {
            var typedValue = new TypedValue();
            var context = CrossCurrentActivity.Current.AppContext;
            var theme = context.Theme;

            var pixelValue = 0;
            // Passing true follows resource references to the final value. An attribute that does
            // not resolve leaves the result at 0.
            if (theme.ResolveAttribute(attributeId, typedValue, true))
            {
                pixelValue = TypedValue.ComplexToDimensionPixelSize(typedValue.Data, context.Resources.DisplayMetrics);
            }

            return pixelValue;
        }
    }
}
