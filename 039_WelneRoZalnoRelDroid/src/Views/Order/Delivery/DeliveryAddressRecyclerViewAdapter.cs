/*
 * RecyclerView adapter that inflates one item_addressdelivery row per view holder and wraps it in
 * a DeliveryAddressViewHolder, passing its items context on to the base adapter.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Order.Delivery
{
    public class DeliveryAddressRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public DeliveryAddressRecyclerViewAdapter(RecyclerView recyclerView, object itemsContext) : base(recyclerView)
        {
            // Stored for the base adapter.
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);
            // attachToRoot is false because RecyclerView attaches item views itself; passing
            // parent still gives the row the right layout params.
            var itemView = layoutInflater.Inflate(Resource.Layout.item_addressdelivery, parent, false);

            return new DeliveryAddressViewHolder(itemView);
         }
      }
}
