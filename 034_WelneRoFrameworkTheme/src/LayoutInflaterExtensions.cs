using System;

using Android.Content;
using Android.Views;

namespace WelneRo.Framework.Theme
{
    /// <summary>
    /// Extensions for <see cref="LayoutInflater"/> class.
    /// </summary>
    public static class LayoutInflaterExtensions
    {
        /// <summary>
        /// Inflate method with custom view theme support.
        /// </summary>
        /// <param name="inflater">The inflater instance.</param>
        /// <param name="resource">Resource ID of the layout.</param>
        /// <param name="root">The root for the layout.</param>
        /// <param name="attachToRoot">If inflate should attach to the root.</param>
        /// <param name="themeResourceId">The theme of the layout.</param>
        public static View Inflate(this LayoutInflater inflater, int resource, ViewGroup root, bool attachToRoot, int themeResourceId)
        {
            if (inflater is null)
            {
                throw new ArgumentNullException(nameof(inflater));
            }

            // Zero is the Android value for no resource, so it is treated as no theme and the
            // caller's inflater is used unchanged.
            if (themeResourceId != 0)
            {
                // Wrapping the context applies the theme to this layout only; the inflater's own
                // context keeps its theme.
                var context = new ContextThemeWrapper(inflater.Context, themeResourceId);
                // The clone inflates with the themed context, so the original inflater is left as
                // it was for later use.
                var clonedInflater = inflater.CloneInContext(context);

                return clonedInflater.Inflate(resource, root, attachToRoot);
            }
            else
            {
                return inflater.Inflate(resource, root, attachToRoot);
            }
        }
    }
}
