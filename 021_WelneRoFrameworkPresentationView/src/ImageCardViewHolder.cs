/*
 * View holder that binds a card's image path to its view model's ImageUrl, picking the conversion
 * by the view model's ImageSource. Any source passes the URL unchanged, while Cloudinary and
 * Sitecore run it through ImagePathValueConverter with full-width parameters.
 */
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views
{
    public class ImageCardViewHolder : ViewHolderBase<ImageCardView, ImageCardViewModel>
    {
        public ImageCardViewHolder(ImageCardView view)
             : base(view)
        {
        }
        public override void Bind(BindingSet<ImageCardViewModel> bindingSet)
        {
            // Runs the base binding setup before the view model's ImageSource is checked below.
            base.Bind(bindingSet);
            // ImageSource is read once at bind time, so a later change does not switch the
            // conversion. A source other than these three leaves the image unbound.
            if (ViewModel.ImageSource == ImageSource.Any)
            {
                bindingSet.Bind(View.ImageView)
                          .For(v => v.ImagePathBinding())
                          .To(vm => vm.ImageUrl);
            }
            else if (ViewModel.ImageSource == ImageSource.Cloudinary)
            {
                // The parameter object tells the converter to build a full-width path for this
                // source.
                bindingSet.Bind(View.ImageView)
                          .For(v => v.ImagePathBinding())
                          .To(vm => vm.ImageUrl)
                          .WithConversion<ImagePathValueConverter>(new CloudinaryImagePathParams { IsFullWidth = true });
            }
            else if (ViewModel.ImageSource == ImageSource.Sitecore)
            {
                bindingSet.Bind(View.ImageView)
                          .For(v => v.ImagePathBinding())
                          .To(vm => vm.ImageUrl)
                          .WithConversion<ImagePathValueConverter>(new SitecoreImagePathParams { IsFullWidth = true });
            }
        }
    }
}
