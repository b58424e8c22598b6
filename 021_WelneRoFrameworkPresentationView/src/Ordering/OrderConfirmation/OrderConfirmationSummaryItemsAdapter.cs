/*
 * Adapter for the order confirmation summary list that maps each item's view-model type to one of
 * three cell layouts. OnGetItemViewType picks a type code from the item, and
 * OnCreateItemViewHolder inflates the matching cell and wraps it in its holder, so the two
 * switches must stay in step.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryItemsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// Type codes shared by both switches; a new item kind needs a code here plus a case in
        /// each switch.
        /// </summary>
        protected const int ProductItemType = 1;
        protected const int ComboItemType = 2;
        protected const int SummaryItemType = 3;

        public OrderConfirmationSummaryItemsAdapter(RecyclerView itemView) : base(itemView) { }
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case ProductItemType:
                    // attachToRoot is false so the RecyclerView itself adds the cell to the list.
                    var productView = layoutInflater.Inflate(Resource.Layout.cell_order_confirmation_summary_product, parent, false);
                    return new OrderConfirmationSummaryProductCellViewHolder(productView);
                case ComboItemType:
                    var comboView = layoutInflater.Inflate(Resource.Layout.cell_order_confirmation_summary_combo_item, parent, false);
                    return new OrderConfirmationSummaryComboBundleItemViewHolder(comboView);
                case SummaryItemType:
                    var itemView = layoutInflater.Inflate(Resource.Layout.cell_order_confirmation_summary_item, parent, false);
                    return new OrderConfirmationSummaryItemCellViewHolder(itemView);
                default:
                    // Any other code, such as one returned by the base type lookup for an
                    // unrecognized item, gets an empty view set to Gone, so that item takes no
                    // visible space in the list.
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                // Patterns are tested in order, so an item matching more than one case gets the
                // first code.
                case ProductItemViewModel productItem:
                    return ProductItemType;
                case ComboBundleItemViewModel comboBundleItem:
                    return ComboItemType;
                case SummaryItemViewModel summaryItem:
                    return SummaryItemType;
                default:
                    {
                        return base.OnGetItemViewType(item);
                    }
            }
        }
    }
}
