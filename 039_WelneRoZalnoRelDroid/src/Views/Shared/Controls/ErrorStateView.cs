/*
 * Reuses the empty state view but changes the fallback image to the error image, used when XML
 * gives no image attribute.
 */
using Android.App;
using Android.Content;
using Android.Util;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class ErrorStateView : EmptyStateView
    {
        public ErrorStateView(Android.App.Activity activity) : base(activity)
        {
        }

        public ErrorStateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override int DefaultScreenImage => Resource.Drawable.error_state_screen_image;
    }
}
