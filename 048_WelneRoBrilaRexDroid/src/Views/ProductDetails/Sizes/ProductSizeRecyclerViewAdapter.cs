/*
 * Plain, ungrouped adapter in which every item, whatever its view type, becomes a
 * ProductSizeCellViewHolder inflated from the product size cell layout.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.ProductDetails.Sizes
{
    public class ProductSizeRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public ProductSizeRecyclerViewAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // The parent supplies layout parameters, and attachToRoot is false because the
            // RecyclerView attaches the cell itself.
            View cell = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_product_size, parent, false);
            ProductSizeCellViewHolder itemViewHolder = new ProductSizeCellViewHolder(cell);

            return itemViewHolder;
        }
    }
}
