/*
 * Supplies the rows of a combo's nested product list. An item that is a ProductItemViewModel gets
 * type 1 and an inflated product cell. Any other item gets whatever type the base class returns,
 * and then a hidden placeholder view.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Runtime;
using System.Runtime.CompilerServices;
using FFImageLoading.Views;
using FlexiMvvm.Collections;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryComboItemProductsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        protected const int ProductItemType = 1;

        public OrderConfirmationSummaryComboItemProductsAdapter(RecyclerView itemView) : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == ProductItemType)
            {
                // The row is inflated with attachToRoot false because RecyclerView adds item views
                // itself. Passing the parent still gives the layout its parameters.
                return new OrderConfirmationSummaryProductCellViewHolder(inflater.Inflate(Resource.Layout.cell_order_confirmation_summary_product, parent, attachToRoot: false));
            }
            else
            {
                // A View with Visibility Gone takes no layout space, so an item of any other type
                // leaves no visible gap in the list.
                return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is ProductItemViewModel)
                return ProductItemType;

            return base.OnGetItemViewType(item);
        }
    }
}
