/*
 * Scrolls a ScrollView so a target view comes into sight, mainly the first important inline
 * validation message. One overload searches the whole view tree for that message; the other checks
 * only the views passed in, in order. Both then hand off to ScrollToVisible.
 */
using System.Linq;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Droid.Views.Shared.InlineMessage;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class ScrollViewExtensions
    {
        public static void ScrollToVisible(this ScrollView scrollView, View view, int additionalOffset = 0)
        {
            if (view == null)
            {
                return;
            }

            var scrollBounds = new Rect();
            scrollView.GetHitRect(scrollBounds);
            // Only the return value matters here: it is true when any part of the view shows, so
            // partly visible views are left alone.
            if (!view.GetLocalVisibleRect(scrollBounds))
            {
                var mainChildView = (scrollView.ChildCount > 0 && scrollView.GetChildAt(0) is ViewGroup mainChildViewGroup) ? mainChildViewGroup : null;
                if (mainChildView == null)
                {
                    return;
                }

                // The target's top is measured in the scroll content's coordinates. For example, a
                // view 1200 px down the content with additionalOffset -50 scrolls to 1150, leaving
                // room above it.
                var childOffsetRelativePosition = ViewGroupExtensions.GetChildOffsetRelativeParent(mainChildView, view);

                scrollView.SmoothScrollTo(0, childOffsetRelativePosition.Top + additionalOffset);
            }
        }

        public static void ScrollToFirstInvalidVisibleValidationView(this ScrollView scrollView, int additionalOffset = 0)
        {
            var validationView = scrollView?.FindFirstViewByExpressionInViewGroup(
                view => view is InlineMessageView inlineMessageView
                        && inlineMessageView.IsImportant
                        && view.Visibility == ViewStates.Visible
                        && view.Height > 0);

            scrollView?.ScrollToVisible(validationView, additionalOffset);
        }

        /// <summary>
        /// The offset comes before the params array, so callers pass it before listing views. A
        /// call with no views binds to the tree-search overload.
        /// </summary>
        public static void ScrollToFirstInvalidVisibleValidationView(this ScrollView scrollView, int additionalOffset = 0, params InlineMessageView[] validateViews)
        {
            var validationView = validateViews?.FirstOrDefault(
                view => view != null
                        && view.IsImportant
                        && view.Visibility == ViewStates.Visible
                        && view.Height > 0);

            scrollView?.ScrollToVisible(validationView, additionalOffset);
        }
    }
}
