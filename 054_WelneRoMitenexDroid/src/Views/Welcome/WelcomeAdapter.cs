/*
 * Maps the welcome screen's view models to RecyclerView cells in a grouped list whose sections may
 * have headers and footers. The OnGet...ViewType overrides turn each group or item into an integer
 * code based on its runtime type. The matching OnCreate...ViewHolder override switches on that
 * code, inflates a layout and wraps it in a holder. Anything not matched here gets its code from
 * the base class, and any code a create method does not know gets a hidden, empty placeholder
 * view.
 */
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using Android.Views;

namespace WelneRo.Mitenex.Droid.Views.Welcome
{
    public class WelcomeAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// Header, footer and item codes share one numbering, so no two kinds of cell use the same
        /// code. A new kind of cell needs an unused value here plus a case in both the matching
        /// OnGet and OnCreate methods.
        /// </summary>
        private const int WelcomeHeaderViewType = 1;
        private const int WelcomeSectionSelectorViewType = 2;
        private const int WelcomeFooterViewType = 3;
        private const int WelcomeItemViewType = 4;
        private const int FavoriteHeaderItemViewType = 5;
        private const int FavoriteProductItemViewType = 6;
        private const int FavoriteComboBundleItemViewType = 7;
        private const int EmptyStateItemViewType = 8;
        private const int RecentOrderProductItemViewType = 9;
        private const int RecentOrderSectionFooterViewType = 10;
        private const int RecentOrderSectionHeaderViewType = 11;

        public WelcomeAdapter(RecyclerView recyclerView) : base(recyclerView) { }

        /// <summary>
        /// Builds section header cells from the codes chosen in OnGetSectionHeaderViewType:
        /// favorite groups get 5 and recent-order groups get 11.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case FavoriteHeaderItemViewType:
                    {
                        // Inflating with attachToRoot false gives the view the parent's layout
                        // parameters but leaves attaching it to the RecyclerView.
                        var view = inflater.Inflate(Resource.Layout.favorite_products_item_header, parent, false);

                        return new WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts.FavoriteProductHeaderViewHolder(view);
                    }
                case RecentOrderSectionHeaderViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.recent_order_item_header, parent, false);

                        return new WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderHeaderViewHolder(view);
                    }
                // Any other code, including one the base class returns for an unmatched group,
                // gets a View with no content set to Gone, so a section without a header takes no
                // space.
                default:
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                    {
                        Visibility = ViewStates.Gone
                    });
            }
        }

        /// <summary>
        /// Only recent-order sections (code 10) get a real footer. Every other code falls through
        /// to the hidden placeholder below.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateSectionFooterViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case RecentOrderSectionFooterViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.recent_order_item_footer, parent, false);

                        return new WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderFooterViewHolder(view);
                    }
                default:
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                    {
                        Visibility = ViewStates.Gone
                    });
            }
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case WelcomeHeaderViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.welcome_header_item, parent, false);

                        // The header holder gets the parent's measured width and height as they
                        // are when the holder is created. Before the parent has been measured,
                        // both values are 0.
                        return new WelcomeHeaderItemViewHolder(view, parent.MeasuredWidth, parent.MeasuredHeight);
                    }
                case WelcomeSectionSelectorViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.welcome_section_selector_item, parent, false);

                        return new WelcomeSectionSelectorViewHolder(view);
                    }
                case WelcomeFooterViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.welcome_footer_item, parent, false);

                        return new WelcomeFooterItemViewHolder(view);
                    }
                case WelcomeItemViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.welcome_menu_item, parent, false);

                        return new WelcomeMenuItemViewHolder(view);
                    }
                case FavoriteProductItemViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.favorite_products_item, parent, false);

                        return new WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts.FavoriteProductItemViewHolder(view);
                    }
                case FavoriteComboBundleItemViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.favorite_combo_bundle_item, parent, false);

                        return new WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts.FavoriteComboBundleItemViewHolder(view);
                    }
                case EmptyStateItemViewType:
                    {
                        // The empty-state cell is built in code around a state component instead
                        // of being inflated from a layout.
                        var stateComponent = new WelneRo.Framework.Presentation.Views.ScrollableAlternativeScreenStateComponent(parent.Context);

                        return new WelneRo.Mitenex.Droid.Views.Shared.Controls.EmptyStateItemViewHolder(stateComponent);
                    }
                case RecentOrderProductItemViewType:
                    {
                        var view = inflater.Inflate(Resource.Layout.recent_order_product_item, parent, false);

                        return new WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderProductItemViewHolder(view);
                    }
                // Codes 1 to 4 and 6 to 9 are handled above. Any other code, such as one from the
                // base class, gets the hidden placeholder.
                default:
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context)
                    {
                        Visibility = ViewStates.Gone
                    });
            }
        }

        /// <summary>
        /// Chooses the header code by pattern-matching the group's runtime type. Matching goes by
        /// type only, so a subclass of one of these view models gets the same code.
        /// </summary>
        protected override int OnGetSectionHeaderViewType(object group)
        {
            switch (group)
            {
                case WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts.FavoriteProductHeaderViewModel _:
                    return FavoriteHeaderItemViewType;
                // A RecentOrderItemViewModel group gets a header here and also a footer in
                // OnGetSectionFooterViewType, so its product items are framed on both sides.
                case WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderItemViewModel _:
                    return RecentOrderSectionHeaderViewType;
            }

            // Groups of any other type defer to the base class. That code reaches the default
            // branch of OnCreateSectionHeaderViewHolder unless it happens to equal 5 or 11.
            return base.OnGetSectionHeaderViewType(group);
        }

        protected override int OnGetSectionFooterViewType(object group)
        {
            switch (group)
            {
                case WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderItemViewModel _:
                    return RecentOrderSectionFooterViewType;
            }

            return base.OnGetSectionFooterViewType(group);
        }

        /// <summary>
        /// The first matching case wins, so order only matters if one of these types derives from
        /// another. For example, an item of a WelcomeMenuItemViewModel subclass still gets code 4.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                case WelcomeHeaderItemViewModel _:
                    return WelcomeHeaderViewType;
                case WelcomeSectionSelectorViewModel _:
                    return WelcomeSectionSelectorViewType;
                case WelcomeFooterItemViewModel _:
                    return WelcomeFooterViewType;
                case WelcomeMenuItemViewModel _:
                    return WelcomeItemViewType;
                case WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts.FavoriteProductItemViewModel _:
                    return FavoriteProductItemViewType;
                case WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts.FavoriteComboBundleItemViewModel _:
                    return FavoriteComboBundleItemViewType;
                // An AlternativeScreenStateComponentViewModel placed among the items is shown as
                // the empty-state cell (code 8).
                case WelneRo.Framework.Presentation.Views.AlternativeScreenStateComponentViewModel _:
                    return EmptyStateItemViewType;
                case WelneRo.Framework.Presentation.Views.Ordering.RecentOrders.RecentOrderProductItemViewModel _:
                    return RecentOrderProductItemViewType;
            }

            // Item types not listed above take the base class's code.
            return base.OnGetItemViewType(item);
        }
    }
}
