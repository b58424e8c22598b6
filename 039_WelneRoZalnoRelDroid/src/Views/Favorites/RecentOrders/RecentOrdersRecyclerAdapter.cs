/*
 * Supplies view holders to a grouped recycler list of recent orders, with three row kinds: product
 * items, section headers and section footers. Each kind has its own layout and view holder type,
 * and the base class decides which factory to call. None of the factories uses viewType.
 */
using WelneRo.Framework.Views;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders
{
    public class RecentOrdersRecyclerAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        public RecentOrdersRecyclerAdapter(object itemsContext, RecyclerView itemView) : base(itemView)
        {
            // The passed object is stored as ItemsContext for the base adapter without any type
            // check.
            ItemsContext = itemsContext;
        }

        protected override FlexiMvvm.Collections.RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row to its parent itself.
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_recent_orders_product, parent, false);

            return new RecentOrderProductCellViewHolder(itemView);
        }

        protected override FlexiMvvm.Collections.RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_recent_orders_header, parent, false);

            return new RecentOrderHeaderCellViewHolder(itemView);
        }

        protected override FlexiMvvm.Collections.RecyclerViewObservableViewHolder OnCreateSectionFooterViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_recent_orders_footer, parent, false);

            return new RecentOrderFooterCellViewHolder(itemView);
        }
    }
}
