/*
 * Renders a vector drawable resource into a bitmap at its intrinsic size and wraps it as a Google
 * Maps BitmapDescriptor.
 */
using Android.Gms.Maps.Model;
using Android.Graphics;
using System;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class BitmapUtils
    {
        public static BitmapDescriptor BitmapDescriptorFromVector(int vectorResId)
        {
            var vectorDrawable = Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext.GetDrawable(vectorResId);
            // A drawable's bounds start empty, so without this Draw would paint nothing onto the
            // bitmap.
            vectorDrawable.SetBounds(0, 0, vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight);
            var bitmap = Bitmap.CreateBitmap(vectorDrawable.IntrinsicWidth, vectorDrawable.IntrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            vectorDrawable.Draw(canvas);
            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }
    }
}
