namespace WelneRo.Framework.Views
{
    using System;
    using Android.Util;
    using Android.Views;

    /// <summary>
    /// Provides handy extensions for the <see cref="View"/> class.
    /// </summary>
    public static partial class ViewExtensions
    {
        /// <summary>
        /// Adds the drop shadow to a view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="radius">The radius.</param>
        /// <param name="unit">The radius unit.</param>
        public static void DropShadow(
            this View view,
            int radius = 5,
            ComplexUnitType unit = ComplexUnitType.Dip)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            // Elevation is in pixels, so the radius is converted with the display metrics; for
            // example 5 dip at density 2.0 gives 10 px.
            view.Elevation = TypedValue.ApplyDimension(unit, radius, view.Resources?.DisplayMetrics);
        }
    }
}
