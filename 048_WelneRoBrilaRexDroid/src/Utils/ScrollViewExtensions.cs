/*
 * Scrolls a ScrollView so that a given descendant view comes into sight.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using Android.Views;
    using Android.Widget;

    public static class ScrollViewExtensions
    {
        public static void ScrollToVisible(this ScrollView scrollView, View view, int additionalOffset = 0)
        {
            if (view is null)
            {
                return;
            }

            var scrollBounds = new Android.Graphics.Rect();
            scrollView.GetHitRect(scrollBounds);

            // GetLocalVisibleRect overwrites the rect and returns false only when no part of the
            // view is visible, so a partly visible view does not cause a scroll.
            if (!view.GetLocalVisibleRect(scrollBounds))
            {
                var parentView = scrollView.ChildCount > 0 ? scrollView.GetChildAt(0) as ViewGroup : null;

                if (parentView is null)
                {
                    return;
                }

                Android.Graphics.Rect childOffsetRelativeParent = ViewGroupExtensions.GetChildOffsetRelativeParent(parentView, view);

                // Example: a view whose top is 800 in the content's coordinates, with
                // additionalOffset -16, scrolls to 784.
                scrollView.SmoothScrollTo(0, childOffsetRelativeParent.Top + additionalOffset);
            }
        }
    }
}
