/*
 * Adapter for the checkout rewards list that keeps the items context it is given and, for every
 * view type, inflates the reward row layout and wraps it in a reward item view holder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout
{
    public class OrderCheckoutRewardsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public OrderCheckoutRewardsRecyclerViewAdapter(RecyclerView recyclerView, object itemsContext) : base(recyclerView) => ItemsContext = itemsContext;

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            // Passing false leaves attaching the row to the RecyclerView, while parent still
            // supplies the layout parameters.
            View view = inflater.Inflate(Resource.Layout.item_order_checkout_reward, parent, false);

            return new OrderCheckoutRewardItemViewHolder(view);
        }
    }
}
