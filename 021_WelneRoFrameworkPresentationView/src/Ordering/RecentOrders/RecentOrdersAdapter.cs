/*
 * Grouped RecyclerView adapter for the recent orders list. Groups of type RecentOrderItemViewModel
 * get a header and a footer, and items of type RecentOrderProductItemViewModel get a product row.
 * The OnGet...ViewType overrides map model types to the private view-type constants. The
 * OnCreate...ViewHolder overrides map those constants back to inflated holders. Any other view
 * type gets an empty holder around a Gone view, so it takes no visible space.
 */
using Android.Runtime;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    public class RecentOrdersAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// These values only need to match between the OnGet...ViewType overrides that return them
        /// and the OnCreate...ViewHolder overrides that test for them.
        /// </summary>
        private const int ProductItemViewType = 1;
        private const int OrderSectionFooterViewType = 2;
        private const int OrderSectionHeaderViewType = 3;

        public RecentOrdersAdapter(RecyclerView itemView)
            : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == ProductItemViewType)
            {
                // Inflating with attachToRoot false leaves attaching the view to the RecyclerView.
                return new RecentOrderProductItemViewHolder(
                    inflater!.Inflate(
                        Resource.Layout.cell_recent_order_product_item,
                        parent,
                        false)!);
            }

            // Fallback for any view type other than ProductItemViewType. It uses a bare, Gone view
            // so the row is present but invisible.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == OrderSectionHeaderViewType)
            {
                return new RecentOrderHeaderViewHolder(
                    inflater!.Inflate(
                        Resource.Layout.cell_recent_order_section_header,
                        parent,
                        false)!);
            }

            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionFooterViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == OrderSectionFooterViewType)
            {
                return new RecentOrderFooterViewHolder(
                    inflater!.Inflate(
                        Resource.Layout.cell_recent_order_section_footer,
                        parent,
                        false)!);
            }

            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        /// <summary>
        /// For example, a RecentOrderProductItemViewModel yields 1, which OnCreateItemViewHolder
        /// turns into a RecentOrderProductItemViewHolder.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            if (item is RecentOrderProductItemViewModel)
                return ProductItemViewType;

            return base.OnGetItemViewType(item);
        }

        /// <summary>
        /// A RecentOrderItemViewModel group yields 3, which OnCreateSectionHeaderViewHolder turns
        /// into a RecentOrderHeaderViewHolder.
        /// </summary>
        protected override int OnGetSectionHeaderViewType(object group)
        {
            if (group is RecentOrderItemViewModel)
                return OrderSectionHeaderViewType;

            return base.OnGetSectionHeaderViewType(group);
        }

        /// <summary>
        /// The same group type yields 2 here, so each order section gets a
        /// RecentOrderFooterViewHolder from OnCreateSectionFooterViewHolder.
        /// </summary>
        protected override int OnGetSectionFooterViewType(object group)
        {
            if (group is RecentOrderItemViewModel)
                return OrderSectionFooterViewType;

            return base.OnGetSectionHeaderViewType(group);
        }
    }
}
