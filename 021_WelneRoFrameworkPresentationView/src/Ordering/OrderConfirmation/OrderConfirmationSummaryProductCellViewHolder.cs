/*
 * Adapts a RecyclerView cell to the product view holder. The constructor finds the nested
 * OrderConfirmationSummaryProductView in the cell layout and wraps it once, and each Bind forwards
 * the cell's ProductItemViewModel to that inner holder.
 */
using Android.Views;
using FlexiMvvm.Collections;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryProductCellViewHolder : RecyclerViewBindableItemViewHolder<object, ProductItemViewModel>
    {
        public OrderConfirmationSummaryProductCellViewHolder(View itemView)
            : base(itemView)
        {
            var orderConfirmationSummaryProductView = itemView.FindViewById<OrderConfirmationSummaryProductView>(Resource.Id.cell_order_confirmation_summary_product);
            OrderConfirmationSummaryProductViewHolder = new OrderConfirmationSummaryProductViewHolder(orderConfirmationSummaryProductView);
        }

        private OrderConfirmationSummaryProductViewHolder OrderConfirmationSummaryProductViewHolder { get; }

        public override void Bind(ProductItemViewModel item)
        {
            base.Bind(item);
            // Runs on every rebind, so when a cell is reused its single inner holder is pointed at
            // the new item.
            OrderConfirmationSummaryProductViewHolder.SetViewModel(item);
        }
    }
}
