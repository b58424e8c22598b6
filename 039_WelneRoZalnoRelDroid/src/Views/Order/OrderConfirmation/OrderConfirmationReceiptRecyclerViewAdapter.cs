using Android.Views;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation
{
    /// <summary>
    /// Recycler view adapter for orders receipt.
    /// </summary>
    public class OrderConfirmationReceiptRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="OrderConfirmationReceiptRecyclerViewAdapter"/> class.
        /// </summary>
        /// <param name="itemsContext">Items context.</param>
        /// <param name="recyclerView">Recycler view.</param>
        public OrderConfirmationReceiptRecyclerViewAdapter(OrderConfirmationViewModel itemsContext, RecyclerView recyclerView)
            : base(recyclerView)
        {
            // Every view holder created by this adapter receives this view model as its items
            // context.
            ItemsContext = itemsContext;
        }

        /// <inheritdoc />
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // The inflater comes from the parent's context so the cell picks up the theme and
            // styles of the list that hosts it.
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            // Passing false for attach leaves the view detached, because RecyclerView adds the
            // item view to the parent itself; attaching here would add it twice.
            var itemView = inflater.Inflate(Resource.Layout.order_confirmation_receipt_ingedient_cell, parent, false);

            return new OrderConfirmationReceiptIngredientCellViewHolder(ItemsContext, itemView);
        }
    }
}
