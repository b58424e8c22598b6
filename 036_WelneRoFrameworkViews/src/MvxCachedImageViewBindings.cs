/*
 * Provides one-way binding targets for the ImagePath and ErrorPlaceholderImagePath properties of
 * MvxCachedImageView, for use in binding sets. Each extension rejects a null reference, then
 * builds a custom binding whose setter writes the bound string to the view and whose name delegate
 * reports the target property.
 */
using FFImageLoading.Cross;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using System;

namespace WelneRo.Framework.Views
{
    public static class MvxCachedImageViewBindings
    {
        public static TargetItemBinding<MvxCachedImageView, string> ImagePathBinding(
            this IItemReference<MvxCachedImageView> mvxCachedImageViewReference)
        {
            if (mvxCachedImageViewReference is null)
            {
                throw new ArgumentNullException(nameof(mvxCachedImageViewReference));
            }

            // The setter passes the bound value through SelfOrEmpty before assigning it; the third
            // argument supplies the target property's name.
            return new TargetItemOneWayCustomBinding<MvxCachedImageView, string>(
                mvxCachedImageViewReference,
                (mvxCachedImageView, imagePath) => mvxCachedImageView.ImagePath = imagePath.SelfOrEmpty(),
                () => nameof(MvxCachedImageView.ImagePath));
        }

        public static TargetItemBinding<MvxCachedImageView, string> ErrorPlaceholderImagePathBinding(
            this IItemReference<MvxCachedImageView> mvxCachedImageViewReference)
        {
            if (mvxCachedImageViewReference is null)
            {
                throw new ArgumentNullException(nameof(mvxCachedImageViewReference));
            }

            // Same shape as ImagePathBinding but targeting ErrorPlaceholderImagePath.
            return new TargetItemOneWayCustomBinding<MvxCachedImageView, string>(
                mvxCachedImageViewReference,
                (mvxCachedImageView, errorPlaceholderImagePath) =>
                    mvxCachedImageView.ErrorPlaceholderImagePath = errorPlaceholderImagePath.SelfOrEmpty(),
                () => nameof(MvxCachedImageView.ErrorPlaceholderImagePath));
        }
    }
}
