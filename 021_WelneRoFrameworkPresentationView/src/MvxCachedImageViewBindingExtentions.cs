/*
 * One-way binding that sets a cached image view's path with size options appended as a query.
 */
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    public static class MvxCachedImageViewBindingExtentions
    {
        public static TargetItemBinding<MvxCachedImageView, string> ImagePathWithParamsBinding(
            this IItemReference<MvxCachedImageView> mvxCachedImageViewReference,
            ImageBindingParams parameters)
        {
            return new TargetItemOneWayCustomBinding<MvxCachedImageView, string>(
                mvxCachedImageViewReference,
                setAction: (mvxCachedImageView, path) =>
                {
                    // Options are rebuilt on every value, so changes to the params object apply to
                    // the next path.
                    var paramsString = parameters.GetParametersString();
                    // Example: photo.jpg with w=200 gives photo.jpg?w=200, a?x=1 gives
                    // a?x=1&w=200, and an empty path or empty options leaves the path unchanged.
                    mvxCachedImageView.ImagePath = string.IsNullOrEmpty(path) || string.IsNullOrEmpty(paramsString) ? path
                        : (path.Contains("?") ? path + $"&{paramsString}" : path + $"?{paramsString}");
                },
                propertyName: () => nameof(MvxCachedImageView));
        }
    }
}
