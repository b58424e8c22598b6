/*
 * Creates the rows of the product size list in the customization dialog. Each row is inflated from
 * the customization item layout and wrapped in a ProductSizeViewHolder.
 */
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Views;
using FlexiMvvm.Collections;
using Android.Views;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SizesGroup
{
    public class ProductSizeAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public ProductSizeAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = Android.Views.LayoutInflater.From(parent.Context);
            // attachToRoot is false because the RecyclerView adds the row itself; the parent is
            // passed so the layout params are resolved.
            var view = inflater.Inflate(Resource.Layout.customization_dialog_product_item, parent, false);
            return new ProductSizeViewHolder(view);
        }
    }
}
