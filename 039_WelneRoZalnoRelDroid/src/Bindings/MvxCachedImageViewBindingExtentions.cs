/*
 * Binds a string path to the ImagePath of an FFImageLoading MvxCachedImageView. The path is set
 * either as given or with the sizing parameters from ImageBindingParams appended.
 */
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class MvxCachedImageViewBindingExtentions
    {
        public static TargetItemBinding<MvxCachedImageView, string> ImagePathBinding(
            this IItemReference<MvxCachedImageView> mvxCachedImageViewReference)
        {
            return new TargetItemOneWayCustomBinding<MvxCachedImageView, string>(
                mvxCachedImageViewReference,
                (mvxCachedImageView, path) => mvxCachedImageView.ImagePath = path,
                () => "ImagePath");
        }

        public static TargetItemBinding<MvxCachedImageView, string> ImagePathWithParamsBinding(
            this IItemReference<MvxCachedImageView> mvxCachedImageViewReference, 
            ImageBindingParams parameters)
        {
            return new TargetItemOneWayCustomBinding<MvxCachedImageView, string>(
                mvxCachedImageViewReference,
                (mvxCachedImageView, path) => 
                {
                    // The parameters string is rebuilt on each pushed value. Changes to the
                    // captured parameters object therefore take effect on the next update, and so
                    // does the current display width in full-width mode.
                    var parametersString = parameters.GetParametersString();

                    // An empty path, or an empty parameters string, passes the path through
                    // unchanged. Otherwise the two are joined with "?", or with "&" if the path
                    // already has a query: "a.jpg?v=2" with "w=300" becomes "a.jpg?v=2&w=300".
                    mvxCachedImageView.ImagePath = 
                        string.IsNullOrEmpty(path) || string.IsNullOrEmpty(parametersString)
                        ? path
                        : path.Contains("?") ? $"{path}&{parametersString}" : $"{path}?{parametersString}";
                },
                () => "MvxCachedImageView");
        }
    }
}
