/*
 * Exposes a one-way binding that hands a nullable bitmap to an image view's SetImageBitmap and
 * reports that method's name; because the value type is nullable, a null from the source is passed
 * to the view unchanged.
 */
using Android.Graphics;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ImageViewBindingExtensions
    {
        public static TargetItemBinding<ImageView, Bitmap?> SetImageBitmapBinding(this IItemReference<ImageView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ImageView, Bitmap?>(
                viewReference,
                (view, value) => view.SetImageBitmap(value),
                () => nameof(ImageView.SetImageBitmap));
        }
    }
}
