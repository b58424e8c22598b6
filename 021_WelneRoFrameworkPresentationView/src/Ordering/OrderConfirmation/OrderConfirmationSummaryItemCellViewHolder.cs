/*
 * RecyclerView cell holder that locates the summary item view inside the cell and delegates all
 * field binding to an OrderConfirmationSummaryItemViewHolder.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryItemCellViewHolder : RecyclerViewBindableItemViewHolder<object, SummaryItemViewModel>
    {
        private OrderConfirmationSummaryItemViewHolder OrderConfirmationSummaryItemViewHolder { get; }

        public OrderConfirmationSummaryItemCellViewHolder(View itemView) : base(itemView)
        {
            // Looked up once at construction; the inner holder is reused for every item this cell
            // is recycled to show.
            var orderSummaryItemView = itemView.FindViewById<OrderConfirmationSummaryItemView>(Resource.Id.cell_order_confirmation_summary_item);
            OrderConfirmationSummaryItemViewHolder = new OrderConfirmationSummaryItemViewHolder(orderSummaryItemView);
        }

        public override void Bind(SummaryItemViewModel item)
        {
            base.Bind(item);
            // Swapping the inner holder's view model on each Bind is what makes a recycled cell
            // show the new item.
            OrderConfirmationSummaryItemViewHolder.SetViewModel(item);
        }
    }
}
