/*
 * Grouped adapter for the store list. Each section header is drawn by a
 * StoreInfoHeaderCellViewHolder, and each item is drawn according to its view model type.
 * OnGetItemViewType maps a StoreInfoViewModel to the location code and an EmptyStateItemViewModel
 * to the empty-state code. OnCreateItemViewHolder maps those codes back to a
 * StoreInfoCellViewHolder or an EmptyStateItemViewHolder. Every layout is inflated with the theme
 * resource id passed in by the fragment. The items context supplied at construction is what the
 * store cells use to run favorite commands.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using System;
using Grouping = WelneRo.ZalnoRel.Presentation.Shared.Grouping<object, FlexiMvvm.ViewModels.IViewModel>;

namespace WelneRo.ZalnoRel.Droid.Views.Map.LocationsScreen
{
    public class StoreInfoRecyclerAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// The same codes are produced in OnGetItemViewType and consumed in OnCreateItemViewHolder,
        /// so both switches must change together.
        /// </summary>
        private const int LocationListItemViewTypeCode = 1;
        private const int LocationListEmptyStateItemViewTypeCode = 2;

        private readonly int _themeResourceId;

        internal StoreInfoRecyclerAdapter(RecyclerView recyclerView, int themeResourceId, object itemsContext) : base(recyclerView)
        {
            // A null context is rejected here, so the cell holders can rely on ItemsContext being
            // present.
            if (itemsContext == null)
            {
                throw new ArgumentNullException(nameof(itemsContext));
            }

            _themeResourceId = themeResourceId;
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);
            // This Inflate overload takes the theme resource id, so headers match the fragment's
            // theme.
            View itemView = layoutInflater.Inflate(Resource.Layout.location_list_header, parent, false, _themeResourceId);

            return new StoreInfoHeaderCellViewHolder(itemView);
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                // Location
                case LocationListItemViewTypeCode:

                    View itemView = layoutInflater.Inflate(
                        Resource.Layout.location_list_item,
                        parent,
                        false,
                        _themeResourceId);

                    return new StoreInfoCellViewHolder(itemView);

                // Empty state
                case LocationListEmptyStateItemViewTypeCode:

                    itemView = layoutInflater.Inflate(
                        WelneRo.Framework.Presentation.Resource.Layout.empty_state_item,
                        parent,
                        false,
                        _themeResourceId);

                    return new EmptyStateItemViewHolder(itemView);

                // Any code other than the two above yields no holder.
                default:
                    return null;
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                // Location
                case StoreInfoViewModel _:
                    return LocationListItemViewTypeCode;

                // Empty state
                case EmptyStateItemViewModel _:
                    return LocationListEmptyStateItemViewTypeCode;

                // Items of any other type get 0, which matches neither code handled in
                // OnCreateItemViewHolder.
                default:
                    return 0;
            }
        }
    }
}
