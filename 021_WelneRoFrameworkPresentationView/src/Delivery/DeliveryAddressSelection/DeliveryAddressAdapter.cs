/*
 * Builds the rows of a grouped RecyclerView list of delivery addresses. For each item or group,
 * the OnGet...ViewType methods pick an integer code from the object's runtime type. The
 * OnCreate...ViewHolder methods then turn that code back into an inflated layout and its view
 * holder. Address entries, the empty-state entry and typed group headers get real layouts. Every
 * other object, including a group whose AddressesGroupType is None, gets a blank View marked Gone,
 * so it takes up no space in the list.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    public class DeliveryAddressAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// Each code must agree between OnGetItemViewType and OnCreateItemViewHolder, or between
        /// OnGetSectionHeaderViewType and OnCreateSectionHeaderViewHolder; the value 0 is kept for
        /// objects that match no known type.
        /// </summary>
        private const int DeliveryAddressItemViewTypeCode = 1;

        private const int DeliveryAddressEmptyStateItemViewTypeCode = 2;

        private const int DefaultSectionHeaderTypeCode = 3;

        public DeliveryAddressAdapter(RecyclerView itemView) : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            // Only code 3 gets the header layout; the 0 that OnGetSectionHeaderViewType returns
            // for other groups falls through to the hidden view below.
            if (viewType == DefaultSectionHeaderTypeCode)
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.delivery_address_selection_section_header_item, parent, false);

                return new DeliveryAddressSectionHeaderViewHolder(itemView);
            }

            var view = new View(parent.Context)
            {
                Visibility = ViewStates.Gone
            };

            return new RecyclerViewObservableEmptyViewHolder(view);
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == DeliveryAddressItemViewTypeCode)
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.delivery_address_selection_address_item, parent, false);

                return new DeliveryAddressItemViewHolder(itemView);
            }

            // An item that returned 2 from OnGetItemViewType shows the empty-state layout in place
            // of an address row.
            if (viewType == DeliveryAddressEmptyStateItemViewTypeCode)
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.delivery_address_selection_empty_state_item, parent, false);

                return new DeliveryAddressEmptyStateItemViewHolder(itemView);
            }

            {
                // This is the fallback for code 0: RecyclerView still gets a holder, but the row
                // is Gone and shows nothing.
                var view = new View(parent.Context)
                {
                    Visibility = ViewStates.Gone
                };

                return new RecyclerViewObservableEmptyViewHolder(view);
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is AddressItemEmptyState)
            {
                return DeliveryAddressEmptyStateItemViewTypeCode;
            }

            if (item is DeliveryAddressSearchItemViewModel)
            {
                return DeliveryAddressItemViewTypeCode;
            }
            // Any object that is neither AddressItemEmptyState nor
            // DeliveryAddressSearchItemViewModel yields 0, which becomes the hidden placeholder
            // row.
            return 0;
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            // Example: a DeliveryAddressesGroup with AddressesGroupType None returns 0 and gets no
            // visible header, so its addresses appear with no title above them.
            if (group is DeliveryAddressesGroup addressGroup && addressGroup.AddressesGroupType != AddressesGroupType.None)
            {
                return DefaultSectionHeaderTypeCode;
            }

            return 0;
        }
    }
}
