/*
 * Binds one product cell of the submenu grid: the thumbnail loads from ThumbnailImageUrl and the
 * name text shows Title.
 */
using Android.Views;
using Android.Widget;
using FFImageLoading.Cross;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;

namespace WelneRo.BrilaRex.Droid.Views.Submenu
{
    public class SubmenuProductItemViewHolder : RecyclerViewBindableItemViewHolder<SubmenuViewModel, SubmenuProductItemViewModel>
    {
        #region Init

        public SubmenuProductItemViewHolder(View itemView) : base(itemView)
        {
            ProductImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.vProductThumbnail);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.vProductName);
        }

        #endregion

        #region Properties

        private MvxCachedImageView ProductImageView { get; }
        private TextView NameTextView { get; }
        #endregion

        #region Methods

        public override void Bind(BindingSet<SubmenuProductItemViewModel> bindingSet) {
            base.Bind(bindingSet);

            // The requested image size is converted from dimension resources to pixels. The height
            // comes from product_thumbnail_height and the width from submenu_grid_column_width,
            // the same value the fragment's grid uses as its column width, so the requested image
            // matches one column. IgnoreAspectRatio asks for both sides exactly instead of
            // proportional scaling.
            bindingSet.Bind(ProductImageView)
                      .For(v => v.ImagePathWithParamsBinding(new ImageBindingParams()
                      {
                          DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.product_thumbnail_height),
                          DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.submenu_grid_column_width),
                          IgnoreAspectRatio = true
                      }))
                      .To(vm => vm.ThumbnailImageUrl);

            bindingSet.Bind(NameTextView)
                      .For(v => v.TextBinding())
                      .To(vm => vm.Title);
        }

        #endregion
    }
}
