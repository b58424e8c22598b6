/*
 * Wraps the order summary view, fills its RecyclerView through an items adapter, and binds that
 * adapter's items to the summary view model's ProductItems.
 */
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationSummaryViewHolder : ViewHolderBase<OrderConfirmationSummaryView, OrderConfirmationSummaryViewModel>
    {
        public OrderConfirmationSummaryViewHolder(OrderConfirmationSummaryView view) : base(view)
        {
        }

        protected OrderConfirmationSummaryItemsAdapter OrderConfirmationSummaryItemsAdapter { get; set; }

        /// <summary>
        /// Must be called before Bind, since Bind binds the adapter created here; the
        /// LinearLayoutManager lays the items out as a vertical list.
        /// </summary>
        public void SetupViewHolder()
        {
            OrderConfirmationSummaryItemsAdapter = CreateAdapter(View.SummaryItemsRecyclerView);

            View.SummaryItemsRecyclerView.SetLayoutManager(new LinearLayoutManager(View.Context));
            View.SummaryItemsRecyclerView.SetAdapter(OrderConfirmationSummaryItemsAdapter);
        }

        /// <summary>
        /// Overridable so a subclass can supply a different adapter for the same RecyclerView.
        /// </summary>
        protected virtual OrderConfirmationSummaryItemsAdapter CreateAdapter(RecyclerView recyclerView)
        {
            return new OrderConfirmationSummaryItemsAdapter(recyclerView);
        }

        public override void Bind(BindingSet<OrderConfirmationSummaryViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The adapter's items follow the view model's ProductItems.
            bindingSet.Bind(OrderConfirmationSummaryItemsAdapter)
                      .For(v => v.ItemsBinding())
                      .To(vm => vm.ProductItems);
        }
    }
}
