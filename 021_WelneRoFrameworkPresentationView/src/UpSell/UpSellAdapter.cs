/*
 * Chooses a view holder for each entry of the grouped up-sell list. Groups that are
 * EmptySectionHeaderViewModel and items that are ProductUpSellItemViewModel get their own view
 * type numbers, and the create methods map those numbers back to holders. Empty headers and
 * unknown items become Gone placeholder views, which take no layout space.
 */
using Android.Views;

using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Collections;

using WelneRo.Framework.Presentation.Views.EmptySectionHeader;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.UpSell
{
    public class UpSellAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// Each get/create override pair must use the same constant. The header type and the item
        /// type are checked in separate methods.
        /// </summary>
        private const int EmptySectionHeaderViewType = 1;
        private const int ProductUpSellItemViewType = 2;

        public UpSellAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            if (group is EmptySectionHeaderViewModel)
            {
                return EmptySectionHeaderViewType;
            }

            // Other groups keep the base class type, and OnCreateSectionHeaderViewHolder then also
            // leaves those types to the base class.
            return base.OnGetSectionHeaderViewType(group);
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is ProductUpSellItemViewModel)
            {
                return ProductUpSellItemViewType;
            }

            return base.OnGetItemViewType(item);
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == EmptySectionHeaderViewType)
            {
                return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }

            return base.OnCreateSectionHeaderViewHolder(parent, viewType);
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);
            if (viewType == ProductUpSellItemViewType)
            {
                return new ProductUpSellItemViewHolder(
                    layoutInflater.Inflate(Resource.Layout.cell_upsell_product_item, parent, false));
            }

            // Any other item type gets a hidden placeholder rather than a holder from the base
            // class, including a type returned by base.OnGetItemViewType.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }
    }
}
