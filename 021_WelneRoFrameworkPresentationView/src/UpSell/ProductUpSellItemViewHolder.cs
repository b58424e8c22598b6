/*
 * Binds one up-sell product cell to a ProductUpSellItemViewModel. The constructor finds the cached
 * image view and the three text views in the inflated cell once. Bind then loads the product image
 * from its URL at a fixed pixel size and fills in the title, cost and calories. The first type
 * argument, UpSellViewModel, matches the ItemsContext that UpSellDialogFragment assigns to the
 * adapter.
 */
using Android.Views;
using Android.Widget;

using FFImageLoading.Cross;

using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

using WelneRo.Framework.Utils;

namespace WelneRo.Framework.Presentation.Views.UpSell
{
    public class ProductUpSellItemViewHolder : RecyclerViewBindableItemViewHolder<UpSellViewModel, ProductUpSellItemViewModel>
    {
        public ProductUpSellItemViewHolder(View itemView) : base(itemView)
        {
            UpSellImageView = itemView.FindViewById<MvxCachedImageView>(Resource.Id.cell_upsell_product_imageview);
            NameTextView = itemView.FindViewById<TextView>(Resource.Id.cell_upsell_product_name_textview);
            CostTextView = itemView.FindViewById<TextView>(Resource.Id.cell_upsell_product_cost_textview);
            CaloriesTextView = itemView.FindViewById<TextView>(Resource.Id.cell_upsell_product_calories_textview);
        }

        private MvxCachedImageView UpSellImageView { get; }
        private TextView NameTextView { get; }
        private TextView CostTextView { get; }
        private TextView CaloriesTextView { get; }

        public override void Bind(BindingSet<ProductUpSellItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Height and width come from dimension resources converted to pixels.
            // IgnoreAspectRatio requests exactly that box instead of keeping the image's
            // proportions. The width uses size20_5x, the same dimension the dialog gives its
            // auto-fit grid. A new params object is built each time Bind runs.
            bindingSet.Bind(UpSellImageView)
                .For(v => v.ImagePathWithParamsBinding(
                    new ImageBindingParams
                    {
                        DesiredHeightPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size13_5x),
                        DesiredWidthPixels = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.size20_5x),
                        IgnoreAspectRatio = true
                    }))
                .To(vm => vm.ImageUrl);

            bindingSet.Bind(NameTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(CostTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Cost);

            bindingSet.Bind(CaloriesTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Calories);
        }
    }
}
