/*
 * Turns drawables, including vector resources looked up by id through the current activity's app
 * context, into ARGB_8888 bitmaps sized to each drawable's intrinsic width and height.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.Graphics.Drawable;
using Plugin.CurrentActivity;

namespace WelneRo.Framework.Utils
{
    public static class BitmapUtils
    {
        public static Bitmap GetBitmapFromVectorDrawable(this int drawableId)
        {
            var drawable = CrossCurrentActivity.Current.AppContext.GetDrawable(drawableId);
            return GetBitmapFromDrawable(drawable);
        }

        public static Bitmap GetBitmapFromDrawable(Drawable drawable)
        {
            // Below API 21 the drawable is wrapped through DrawableCompat and mutated before it is
            // drawn, so bounds set below affect a private copy rather than state shared with other
            // users of the resource.
            if ((int)Android.OS.Build.VERSION.SdkInt < 21)
            {
                drawable = DrawableCompat.Wrap(drawable).Mutate();
            }

            Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            drawable.Draw(canvas);

            return bitmap;
        }
    }
}
