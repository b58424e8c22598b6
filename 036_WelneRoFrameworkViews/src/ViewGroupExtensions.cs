using System;
using Android.Graphics;
using Android.Views;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Extensions for the <see cref="ViewGroup"/> class.
    /// </summary>
    public static class ViewGroupExtensions
    {
        /// <summary>
        /// Gets child view offset.
        /// </summary>
        /// <param name="viewGroup">View group.</param>
        /// <param name="childView">Child view.</param>
        /// <returns>Child view offset.</returns>
        public static Rect GetChildViewOffset(this ViewGroup viewGroup, View childView)
        {
            if (viewGroup == null)
            {
                throw new ArgumentNullException(nameof(viewGroup));
            }

            if (childView == null)
            {
                throw new ArgumentNullException(nameof(childView));
            }

            var offset = new Rect();
            // Starts from the child's own drawing rectangle, which includes the child's current
            // scroll.
            childView.GetDrawingRect(offset);
            // Converts into the group's coordinates by adding each ancestor's position; childView
            // must be a descendant of viewGroup or Android throws.
            viewGroup.OffsetDescendantRectToMyCoords(childView, offset);

            return offset;
        }
    }
}
