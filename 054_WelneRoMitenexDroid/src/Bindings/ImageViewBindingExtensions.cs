/*
 * One-way bindings for an ImageView: a bound Bitmap is shown through SetImageBitmap and a bound
 * Color is applied through SetColorFilter.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class ImageViewBindingExtensions
    {
        /// <summary>
        /// Each bound Bitmap replaces the image currently shown in the view.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<ImageView, Bitmap> SetImageBitmapBinding(
            [NotNull] this IItemReference<ImageView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ImageView, Bitmap>(
                viewReference,
                (view, value) => view.SetImageBitmap(value),
                () => nameof(ImageView.SetImageBitmap));
        }

        /// <summary>
        /// SetColorFilter with a single color uses Android's default SRC_ATOP mode, tinting the
        /// opaque pixels of the image with the bound color.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<ImageView, Color> SetColorFilterBinding(
            [NotNull] this IItemReference<ImageView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<ImageView, Color>(
                viewReference,
                (view, value) => view.SetColorFilter(value),
                () => nameof(ImageView.SetColorFilter));
        }
    }
}
