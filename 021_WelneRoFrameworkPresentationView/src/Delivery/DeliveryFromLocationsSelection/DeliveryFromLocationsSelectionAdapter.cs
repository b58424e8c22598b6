/*
 * Maps each item in the location list to one of two row layouts: a regular location cell or an
 * empty-state cell. OnGetItemViewType picks a numeric code from the item's view model type, and
 * OnCreateItemViewHolder turns that code back into the matching inflated view holder. The items
 * context passed in is stored for the created holders to use.
 */
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;
using WelneRo.Framework.Views;
using FlexiMvvm.Collections;
using LayoutInflater = Android.Views.LayoutInflater;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection
{
    public class DeliveryFromLocationsSelectionAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These codes are shared between OnGetItemViewType and OnCreateItemViewHolder; changing
        /// one requires changing its counterpart in both switches.
        /// </summary>
        private const int LocationListItemViewTypeCode = 1;
        private const int LocationListEmptyStateItemViewTypeCode = 2;

        public DeliveryFromLocationsSelectionAdapter(object itemsContext, RecyclerView recyclerView) : base(recyclerView)
        {
            // Stored so item holders can reach the parent view model, for example for
            // StoreDetailsCommand.
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case LocationListItemViewTypeCode:
                    // attachToRoot is false because RecyclerView attaches item views itself.
                    return new DeliveryFromLocationsSelectionItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_location_list_item, parent, false));
                case LocationListEmptyStateItemViewTypeCode:
                    return new LocationListEmptyStateItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_location_list_empty_state_item, parent, false));
                default:
                    return null;
            }
        }

        /// <summary>
        /// For example, a LocationListEmptyStateItemViewModel yields 2, which selects the
        /// empty-state layout above; any other item type yields 0, which has no case there.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case LocationListItemViewModel _:
                    return LocationListItemViewTypeCode;
                case LocationListEmptyStateItemViewModel _:
                    return LocationListEmptyStateItemViewTypeCode;
                default:
                    return 0;
            }
        }
    }
}
