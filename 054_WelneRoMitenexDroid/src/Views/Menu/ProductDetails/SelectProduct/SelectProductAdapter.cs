/*
 * Lets the product selection list use two row layouts. OnGetItemViewType gives cancel-row view
 * models their own type. OnCreateItemViewHolder turns that type back into the cancel layout and
 * its view holder. Every other item keeps the base class's type and gets a product row.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;

namespace WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SelectProduct
{
    /// <summary>
    /// One row per product option, then the cancel row.
    /// </summary>
    public class SelectProductAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// This value must differ from any type the base class returns for ordinary items.
        /// Otherwise a product row would be built with the cancel layout.
        /// </summary>
        private const int SelectProductCancelItemViewType = 1;

        public SelectProductAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == SelectProductCancelItemViewType)
            {
                return new SelectProductCancelItemViewHolder(inflater.Inflate(Resource.Layout.cell_select_product_cancel_item, parent, false));
            }

            // Any view type other than the cancel type ends up here, so every non-cancel item is
            // shown as a product row.
            return new SelectProductItemViewHolder(inflater.Inflate(Resource.Layout.cell_select_product_item, parent, false));
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is SelectProductCancelItemViewModel)
            {
                return SelectProductCancelItemViewType;
            }

            return base.OnGetItemViewType(item);
        }
    }
}
