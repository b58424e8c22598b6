using System;
using Android.Views;
using AndroidX.Core.Widget;
using View = Android.Views.View;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// A set of extensions for the <see cref="NestedScrollView"/> class.
    /// </summary>
    public static class ScrollViewExtensions
    {
        /// <summary>
        /// Scroll nested scroll view to visible area of child view.
        /// </summary>
        /// <param name="nestedScrollView">Nested scroll view.</param>
        /// <param name="childView">Child view.</param>
        /// <param name="extraOffset">Extra offset.</param>
        public static void ScrollToVisible(this NestedScrollView nestedScrollView, View childView, int extraOffset = 0)
        {
            if (nestedScrollView == null)
            {
                throw new ArgumentNullException(nameof(nestedScrollView));
            }

            if (childView == null)
            {
                throw new ArgumentNullException(nameof(childView));
            }

            var visibleArea = new Android.Graphics.Rect();
            // The rectangle is filled here but overwritten by GetLocalVisibleRect below, so only
            // the visibility result matters.
            nestedScrollView.GetHitRect(visibleArea);

            // GetLocalVisibleRect returns false when no part of the child is visible; a partly
            // visible child therefore never triggers a scroll.
            if (!childView.GetLocalVisibleRect(visibleArea))
            {
                // A NestedScrollView hosts a single direct child; offsets are measured against it
                // because that is the coordinate space SmoothScrollTo uses.
                var containerView = nestedScrollView.ChildCount > 0 ? nestedScrollView.GetChildAt(0) as ViewGroup : null;

                if (containerView != null)
                {
                    var offset = containerView.GetChildViewOffset(childView);
                    // Scrolls so the child's top meets the viewport top, shifted by extraOffset;
                    // e.g. Top 420 with extraOffset -40 scrolls to 380.
                    nestedScrollView.SmoothScrollTo(0, offset.Top + extraOffset);
                }
            }
        }
    }
}
