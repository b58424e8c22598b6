/*
 * One-way bindings that put a registered image resource or a tint list onto an ImageView.
 */
using Android.Content.Res;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    public static class ImageViewBindingExtensions
    {
        public static TargetItemBinding<ImageView, ImageDescriptor> SetImageBinding(this IItemReference<ImageView> imageViewReference)
        {
            return new TargetItemOneWayCustomBinding<ImageView, ImageDescriptor>(
                imageViewReference,
                setAction: (imageView, imageDescriptor) =>
                {
                    // If the descriptor is null or its name was never registered, nothing is set
                    // and the previous image stays on screen.
                    if (imageDescriptor.TryGetImageResource(out var resource))
                    {
                        imageView.SetImageResource(resource);
                    }
                },
                propertyName: () => "SetImageResource");
        }
        
        public static TargetItemBinding<ImageView, ColorStateList> ImageTintListBinding(
            this IItemReference<ImageView> imageViewReference)
        {
            return new TargetItemOneWayCustomBinding<ImageView, ColorStateList>(
                imageViewReference,
                setAction: (imageView, colorStateList) => imageView.ImageTintList = colorStateList,
                propertyName: () => "ImageTintList");
        }
    }
}
