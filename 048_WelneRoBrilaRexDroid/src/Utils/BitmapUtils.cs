/*
 * Renders drawable resources, such as vector icons, into bitmaps and can wrap them as Google Maps
 * bitmap descriptors. Resources are loaded through the current-activity plugin's application
 * context.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using Android.Gms.Maps.Model;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.OS;

    using AndroidX.Core.Graphics.Drawable;

    using Plugin.CurrentActivity;

    public static class BitmapUtils
    {
        public static BitmapDescriptor BitmapDescriptorFromVector(int vectorResId)
        {
            var bitmap = BitmapUtils.GetBitmapFromVectorDrawable(vectorResId);

            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }

        public static Bitmap GetBitmapFromVectorDrawable(int drawableId)
        {
            var drawable = CrossCurrentActivity.Current.AppContext.GetDrawable(drawableId);

            return BitmapUtils.GetBitmapFromDrawable(drawable);
        }

        public static Bitmap GetBitmapFromDrawable(Drawable drawable)
        {
            // Below API 21 the drawable is wrapped in a compat drawable and mutated, so changes
            // apply to this instance only and not to others that share its state.
            if ((int)Build.VERSION.SdkInt < 21)
            {
                drawable = DrawableCompat.Wrap(drawable).Mutate();
            }

            // The bitmap takes the drawable's intrinsic size: a 24×24 px vector gives a 24×24
            // ARGB_8888 bitmap of 2304 bytes. The drawable's bounds are set to cover the whole
            // canvas before drawing.
            Bitmap bitmap = Bitmap.CreateBitmap(
                drawable.IntrinsicWidth,
                drawable.IntrinsicHeight,
                Bitmap.Config.Argb8888);

            Canvas canvas = new (bitmap);
            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            drawable.Draw(canvas);

            return bitmap;
        }
    }
}
