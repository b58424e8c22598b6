using Android.Content;
using Android.Graphics;
using Android.OS;
using  AndroidX.RecyclerView.Widget;
using  WelneRo.Mitenex.Droid.Utils;
using System;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails
{
    /// <summary>
    /// Workaround for the issue where SmoothScrollToPosition doesn't scroll to item correctly if it is large,
    /// because there can be 2 items visible simultaneously. Our ProductDetailsSmoothScroll implementation
    /// makes sure that target view becomes fully visible by scrolling it into view by the necessary amount.
    /// </summary>
    public class ProductDetailsLinearLayoutManager : LinearLayoutManager
    {
        public ProductDetailsLinearLayoutManager(Context context) : base(context)
        {
        }

        /// <summary>
        /// The shifted position is used only for this smooth scroll. Callers pass the index they
        /// would use elsewhere, and the layout manager's own position handling is unchanged.
        /// </summary>
        public override void SmoothScrollToPosition(RecyclerView recyclerView, RecyclerView.State state, int position)
        {
            // +1 to always be in line with what other OS'es use
            position++;

            var smoothScroller = new ProductDetailsSmoothScroller(recyclerView.Context, this);
            smoothScroller.TargetPosition = position;
            StartSmoothScroll(smoothScroller);
        }

        /// <summary>
        /// The solution is heavily based on references below
        /// <see cref="!:https://stackoverflow.com/questions/27068128/recyclerview-smooth-scroll/53711947#53711947c"/>
        /// </summary>
        private class ProductDetailsSmoothScroller : LinearSmoothScroller
        {
            private readonly LinearLayoutManager _linearLayoutManager;

            public ProductDetailsSmoothScroller(Context context, LinearLayoutManager linearLayoutManager) : base(context)
            {
                _linearLayoutManager = linearLayoutManager;
            }

            /// <summary>
            /// SnapToStart aligns the target's top edge with the list's top even when the item is
            /// taller than the screen, so its start is what becomes visible.
            /// </summary>
            protected override int VerticalSnapPreference => SnapToStart;

            /// <summary>
            /// Direction comes from the owning layout manager, which knows whether the target lies
            /// before or after the visible items.
            /// </summary>
            public override PointF ComputeScrollVectorForPosition(int targetPosition)
            {
                return _linearLayoutManager.ComputeScrollVectorForPosition(targetPosition);
            }

            /// <summary>
            /// The counterpart of <see cref="RecyclerView.LayoutManager.SmoothScrollToPosition"/>
            /// </summary>
            public override int CalculateDyToMakeVisible(Android.Views.View? view, int snapPreference)
            {
                // Adds the action bar height to the base offset, so a target snapped to the top
                // lands just below the app bar rather than under it.
                return base.CalculateDyToMakeVisible(view, snapPreference) + ResourcesHelper.GetAttributeValueInPixels(Android.Resource.Attribute.ActionBarSize);
            }
        }
    }
}
