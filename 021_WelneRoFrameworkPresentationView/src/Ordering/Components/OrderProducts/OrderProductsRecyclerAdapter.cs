/*
 * Drives the grouped order products list by mapping each group or item object to one of four view
 * type numbers and creating the matching view holder. A group that is a ComboBundleItemViewModel
 * gets a header cell and a footer cell around its products. Items are either plain products or
 * combo products. RecyclerView asks the view-type methods first and then passes the returned
 * number to the create methods, so each constant must match on both sides. Objects not handled
 * here fall to the base class, and unhandled type numbers get an invisible empty holder.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts.ComboBundle;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts.Product;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    /// <summary>
    /// Represents recycler adapter for order products.
    /// </summary>
    public class OrderProductsRecyclerAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// Distinct numbers keep each layout in its own recycling pool, so a header is never reused
        /// as a product row. Values 3 and 4 are returned and consumed only by the section header
        /// and footer methods.
        /// </summary>
        private const int ProductItemViewType = 1;
        private const int ComboProductItemViewType = 2;
        private const int ComboProductHeaderViewType = 3;
        private const int ComboProductFooterViewType = 4;

        public OrderProductsRecyclerAdapter(
            object itemsContext,
            RecyclerView itemView)
            : base(itemView)
        {
            // ItemsContext holds the list-level object and is passed separately from the items.
            // The owning view holder resets it whenever its view model changes.
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(
            ViewGroup parent,
            int viewType)
        {
            var context = parent.Context;
            var inflater = LayoutInflater.From(context);

            switch (viewType)
            {
                // Only combo bundle headers have a layout, and any other header type gets the
                // empty holder below.
                case ComboProductHeaderViewType:
                {
                    // Passing false for attachToRoot leaves attaching the inflated view to
                    // RecyclerView itself.
                    var view = inflater.Inflate(Resource.Layout.cell_basket_combo_bundle_header, parent, false);
                    return new ComboBundleHeaderViewHolder(view);
                }
            }

            // An unmatched type still needs a holder, so a Gone view is used, which takes no space
            // in the list.
            var emptyView = new View(context) { Visibility = ViewStates.Gone };
            return new RecyclerViewObservableEmptyViewHolder(emptyView);
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionFooterViewHolder(ViewGroup parent, int viewType)
        {
            var context = parent.Context;
            var inflater = LayoutInflater.From(context);

            switch (viewType)
            {
                case ComboProductFooterViewType:
                {
                    var view = inflater.Inflate(Resource.Layout.cell_basket_combo_bundle_footer, parent, false);
                    return new ComboBundleFooterViewHolder(view);
                }
            }

            var emptyView = new View(context) { Visibility = ViewStates.Gone };
            return new RecyclerViewObservableEmptyViewHolder(emptyView);
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(
            ViewGroup parent,
            int viewType)
        {
            switch (viewType)
            {
                case ProductItemViewType:
                {
                    var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_order_product, parent, false);
                    return new ProductItemViewHolder(view);
                }

                case ComboProductItemViewType:
                {
                    var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_basket_combo_bundle_product, parent, false);
                    return new ComboProductItemViewHolder(view);
                }
            }

            var emptyView = new View(parent.Context) { Visibility = ViewStates.Gone };
            return new RecyclerViewObservableEmptyViewHolder(emptyView);
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            switch (group)
            {
                // Any ComboBundleItemViewModel group, whatever its products, maps to type 3, which
                // OnCreateSectionHeaderViewHolder turns into the bundle header.
                case ComboBundleItemViewModel _:
                    return ComboProductHeaderViewType;
            }

            return base.OnGetSectionHeaderViewType(group);
        }

        protected override int OnGetSectionFooterViewType(object group)
        {
            switch (group)
            {
                case ComboBundleItemViewModel _:
                    return ComboProductFooterViewType;
            }

            return base.OnGetSectionFooterViewType(group);
        }

        protected override int OnGetItemViewType(object item)
        {
            switch (item)
            {
                // Combo products are tested before plain products so that, should a combo product
                // also match ProductItemViewModel, it still gets type 2 and the combo layout.
                case ComboProductItemViewModel _:
                    return ComboProductItemViewType;

                case ProductItemViewModel _:
                    return ProductItemViewType;
            }

            // Other item types defer to the base class, and a number it returns that is not 1 or 2
            // produces the empty holder.
            return base.OnGetItemViewType(item);
        }
    }
}
