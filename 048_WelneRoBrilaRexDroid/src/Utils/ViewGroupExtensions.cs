/*
 * Tree helpers for Android view groups: a depth-first search for the first view that matches a
 * predicate, and a conversion of a descendant's bounds into an ancestor's coordinates.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using System;

    using Android.Graphics;
    using Android.Views;

    public static class ViewGroupExtensions
    {
        public static View? FindFirstViewByExpressionInViewGroup(this ViewGroup? parentView, Func<View, bool> searchExpression)
        {
            if (parentView == null)
            {
                return default(View);
            }

            // The search is pre-order: the group is tested before its children, and each child
            // before its own descendants, so the first match in layout order wins.
            if (searchExpression(parentView))
            {
                return parentView;
            }

            for (int i = 0; i < parentView.ChildCount; i++)
            {
                View? childAt = parentView.GetChildAt(i);
                if (searchExpression(childAt))
                {
                    return childAt;
                }

                // A child ViewGroup is tested here and again at the start of the recursive call,
                // so the predicate runs twice for it.
                if (childAt is ViewGroup viewGroup)
                {
                    View? itemView = FindFirstViewByExpressionInViewGroup(viewGroup, searchExpression);
                    if (itemView != null)
                    {
                        return itemView;
                    }
                }
            }

            return null;
        }

        public static Rect GetChildOffsetRelativeParent(ViewGroup mainParent, View child)
        {
            var offsetRelativeParent = new Rect();
            child?.GetDrawingRect(offsetRelativeParent);

            // The child's drawing rect starts in the child's own coordinates and is shifted into
            // mainParent's coordinates. With a null mainParent it stays unshifted.
            mainParent?.OffsetDescendantRectToMyCoords(child, offsetRelativeParent);

            return offsetRelativeParent;
        }
    }
}
