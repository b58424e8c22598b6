/*
 * Full-size overlay that shows a progress spinner over other content. Every constructor runs the
 * same setup: it inflates the indicator layout into this frame, colours it from the current theme
 * and makes it catch taps.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Graphics;
using WelneRo.Framework.Theme;
using System;

namespace WelneRo.Framework.Views
{
    public sealed class ActivityIndicatorView : FrameLayout
    {
        public ActivityIndicatorView(Context context) : base(context)
        {
            Initialize();
        }

        public ActivityIndicatorView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ActivityIndicatorView(Context context, IAttributeSet attrs, int defStyleAttr) :
            base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public ActivityIndicatorView(IntPtr javaReference, JniHandleOwnership transfer) :
             base(javaReference, transfer)
        {
            Initialize();
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.activity_indicator, this);

            // SetAlphaComponent swaps the theme background's alpha for 128 of 255, so content
            // behind the overlay is dimmed by about half rather than hidden.
            var color = new Color(ColorUtils.SetAlphaComponent((int)Context.Theme.GetBackgroundColor(), 128));
            SetBackgroundColor(color);

            FindViewById<ProgressBar>(Resource.Id.activity_indicator_progress_bar).IndeterminateTintList =
                Android.Content.Res.ColorStateList.ValueOf(Context.Theme.GetPrimaryColor());
            // A clickable view consumes touch events, so taps stop here instead of reaching views
            // beneath the overlay.
            Clickable = true;
        }
    }
}
