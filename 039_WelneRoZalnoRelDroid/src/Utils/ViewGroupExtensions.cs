/*
 * Tree helpers for Android views. One runs a depth-first search for the first view matching a
 * predicate. The other converts a descendant's drawing rectangle into an ancestor's coordinates.
 */
using System;
using Android.Graphics;
using Android.Views;
using AndroidView = Android.Views.View;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class ViewGroupExtensions
    {
        public static AndroidView FindFirstViewByExpressionInViewGroup(this ViewGroup parentView, Func<AndroidView, bool> searchExpression)
        {
            if (parentView == null)
            {
                return null;
            }

            if (searchExpression(parentView))
            {
                return parentView;
            }

            // Only ViewGroup children are visited, so the predicate is never tested on plain leaf
            // views. Children are checked in index order, each parent before its own children.
            for (int i = 0; i < parentView.ChildCount; i++)
            {
                var childView = parentView.GetChildAt(i);

                if (childView is ViewGroup viewGroupChild)
                {
                    var foundedView = viewGroupChild.FindFirstViewByExpressionInViewGroup(searchExpression);
                    if (foundedView != null)
                    {
                        return foundedView;
                    }
                }
            }

            return null;
        }

        public static Rect GetChildOffsetRelativeParent(ViewGroup mainParent, AndroidView child)
        {
            var childOffsetRelativePosition = new Rect();
            child?.GetDrawingRect(childOffsetRelativePosition);
            // The child must be a descendant of mainParent, or Android throws. For example, a
            // child 300 px into a layout placed 900 px down gives a top of 1200.
            mainParent?.OffsetDescendantRectToMyCoords(child, childOffsetRelativePosition);

            return childOffsetRelativePosition;
        }
    }
}
