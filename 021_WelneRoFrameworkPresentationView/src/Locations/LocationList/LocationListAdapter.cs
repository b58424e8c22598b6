/*
 * Lays out a grouped location list, with a header row for each section and one of two kinds of row
 * for each item. OnGetItemViewType turns the type of an item's view model into a code.
 * OnCreateItemViewHolder turns that code back into the matching view holder over a freshly
 * inflated layout.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    using Android.Views;
    using AndroidX.RecyclerView.Widget;
    using FlexiMvvm.Collections;
    using WelneRo.Framework.Views;
    using Resource = WelneRo.Framework.Presentation.Resource;

    /// <summary>
    /// Adapter for presenting locations data.
    /// </summary>
    public class LocationListAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// These codes are the only link between OnGetItemViewType and OnCreateItemViewHolder, so
        /// each value must match in both switches. 0 is left for unrecognised items.
        /// </summary>
        private const int LocationListItemViewTypeCode = 1;
        private const int EmptyStateItemViewTypeCode = 2;

        public LocationListAdapter(object itemsContext, RecyclerView itemView)
            : base(itemView)
        {
            // Kept as the adapter's ItemsContext. LocationListFragment passes its
            // LocationListViewModel here.
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the parent supplies layout parameters, but the
            // RecyclerView attaches the row itself.
            return new LocationListSectionHeaderViewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.cell_location_list_section_header, parent, false));
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // A code with no case here, such as the 0 given to unknown items, produces null
            // instead of a holder.
            return viewType switch
            {
                LocationListItemViewTypeCode =>
                    new LocationListItemViewHolder(LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.cell_location_list_item, parent, false)),
                EmptyStateItemViewTypeCode =>
                    new EmptyStateItemViewHolder(LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.empty_state_item, parent, false)),
                _ => null
            };
        }

        /// <summary>
        /// Item types are checked in order. For example, an EmptyStateItemViewModel gives 2, and
        /// any other object gives 0.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            return item switch
            {
                LocationListItemViewModel _ => LocationListItemViewTypeCode,
                EmptyStateItemViewModel _ => EmptyStateItemViewTypeCode,
                _ => 0
            };
        }
    }
}
