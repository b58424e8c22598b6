/*
 * Converts a vector drawable resource into a BitmapDescriptor, the image type Google Maps markers
 * use, by drawing it at its intrinsic size into a 32-bit ARGB bitmap.
 */
using System.Drawing;
using Android.Gms.Maps.Model;
using Android.Graphics.Drawables;
using Plugin.CurrentActivity;
using Bitmap = Android.Graphics.Bitmap;

namespace WelneRo.Mitenex.Droid.Utils
{
    public static class BitmapUtils
    {
        public static BitmapDescriptor BitmapDescriptorFromVector( int vectorResId)
        {
            var context = CrossCurrentActivity.Current.AppContext;
            var vectorDrawable = context.GetDrawable(vectorResId);
            // Bounds must be set before Draw, because a drawable's default bounds are empty and
            // the bitmap would stay blank.
            vectorDrawable.SetBounds(0, 0, vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight);
            Bitmap bitmap = Bitmap.CreateBitmap(vectorDrawable.IntrinsicWidth,
                vectorDrawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new global::Android.Graphics.Canvas(bitmap);
            vectorDrawable.Draw(canvas);
            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }
    }
}
