/*
 * Supplies the product size list adapter: each item view is inflated from the size cell layout and
 * wrapped in a ProductSizeCellViewHolder, while item handling stays in the base class.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails
{
    public class ProductSizeRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public ProductSizeRecyclerViewAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row view itself.
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.product_detail_size_cell_layout, parent, false);
            return new ProductSizeCellViewHolder(view);
        }
    }
}
