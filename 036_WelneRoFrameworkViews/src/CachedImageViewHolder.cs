/*
 * Wires an MvxCachedImageView to a CachedImageViewModel. When the base class builds a binding set
 * for a view model, Bind adds two bindings: one for the error placeholder path, and one for the
 * image path that runs through ImagePathValueConverter with the query string given at
 * construction.
 */
using FlexiMvvm;
using FlexiMvvm.Bindings;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents a view holder that binds a cached image view to its view model.
    /// </summary>
    public sealed class CachedImageViewHolder : ViewHolderBase<FFImageLoading.Cross.MvxCachedImageView, CachedImageViewModel>
    {
        private readonly string _imagePathQueryString = string.Empty;

        public CachedImageViewHolder(FFImageLoading.Cross.MvxCachedImageView view, string imagePathQueryString)
            : base(view)
        {
            _imagePathQueryString = imagePathQueryString.SelfOrEmpty();
        }

        /// <inheritdoc/>
        public override void Bind(BindingSet<CachedImageViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(View)
                .For(v => MvxCachedImageViewBindings.ErrorPlaceholderImagePathBinding(v))
                .To(vm => vm.ErrorPlaceholderImagePath);

            // The stored query string is passed to the converter as its parameter, so every image
            // path bound by this holder gets the same value.
            bindingSet.Bind(View)
                .For(v => MvxCachedImageViewBindings.ImagePathBinding(v))
                .To(vm => vm.ImagePath)
                .WithConversion<ImagePathValueConverter>(_imagePathQueryString);
        }
    }
}
