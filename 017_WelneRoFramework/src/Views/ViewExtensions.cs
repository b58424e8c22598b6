/*
 * Gives any view a solid background with rounded corners and clips the view's content to that
 * shape.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace WelneRo.Framework.Views
{
    public static partial class ViewExtensions
    {
        public static void RoundCorners(this View view, Color backgroundColor, int radius, ComplexUnitType unit = ComplexUnitType.Dip)
        {
            var backgroundDrawable = new GradientDrawable();
            backgroundDrawable.SetShape(ShapeType.Rectangle);
            backgroundDrawable.SetColor(backgroundColor);
            // The radius is converted to pixels for the given unit; for example, 4 dip at density
            // 2.0 gives 8 px.
            backgroundDrawable.SetCornerRadius(TypedValue.ApplyDimension(unit, radius, view.Resources.DisplayMetrics));
            view.Background = backgroundDrawable;
            // Clipping follows the outline of the background drawable, so child views are also cut
            // at the rounded corners.
            view.ClipToOutline = true;
        } 
    }
}
