/*
 * Creates list rows for tip options by inflating the order_tip_item layout into an
 * OrderTipItemViewHolder for each row.
 */
using Android.Views;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public class OrderTipsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public OrderTipsAdapter(object itemsContext, AndroidX.RecyclerView.Widget.RecyclerView itemView)
            : base(itemView)
        {
            // The items context is stored on the base adapter property as it was passed in.
            ItemsContext = itemsContext;
        }

        protected override FlexiMvvm.Collections.RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView attaches the row itself, while parent
            // still supplies the layout parameters.
            return new OrderTipItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.order_tip_item, parent, false));
        }
    }
}
