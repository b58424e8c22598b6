/*
 * Fills its frame with the empty-state layout: each constructor runs Initialize, which inflates
 * that layout into this view and paints the view with the current theme's background colour.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using WelneRo.Framework.Theme;
using Object = Java.Lang.Object;
using Color = Android.Graphics.Color;
using FrameLayout = Android.Widget.FrameLayout;

namespace WelneRo.Framework.Presentation.Views.EmptyState
{
    public class EmptyStateView : FrameLayout
    {
        public EmptyStateView(Context context) : base(context)
        {
            Initialize();
        }

        public EmptyStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EmptyStateView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.layout_empty_state, this);

            // The colour is read from the theme once, at construction, so a later theme change
            // doesn't repaint an existing view.
            var background = new Color(Context.Theme.GetBackgroundColor());
            SetBackgroundColor(background);
        }
    }
}
