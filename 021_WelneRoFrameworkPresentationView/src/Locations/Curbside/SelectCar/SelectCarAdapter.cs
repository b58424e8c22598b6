using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar
{
    /// <summary>
    /// Contains the View Adapter for the Select Car View
    /// </summary>
    public class SelectCarAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        private const int CarItemViewType = 1;
        private const int EmptyStateItemViewType = 2;
        public SelectCarAdapter(RecyclerView recyclerView) : base(recyclerView) { }

        /// <summary>
        /// Creates the View Holder for each type of object.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            if (viewType == CarItemViewType)
            {
                // Passing false for attachToRoot lets RecyclerView attach the row itself.
                return new SelectCarItemViewHolder(inflater.Inflate(Resource.Layout.select_car_item, parent, false));
            }

            // Any view type other than CarItemViewType lands here, so non-car items render as a
            // collapsed, zero-size view instead of throwing or showing stale content.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        /// <summary>
        /// Returns the View Type for the given item.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            // Only car view models get CarItemViewType; everything else defers to the base, whose
            // type must never equal 1 or it would be inflated as a car row.
            if (item is SelectCarItemViewModel) { return CarItemViewType; }
            return base.OnGetItemViewType(item);
        }
    }
}
