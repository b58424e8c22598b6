/*
 * Shows the rows of the nutrition facts list and picks one of three cell layouts for each item.
 * OnGetItemViewType sorts each item into a view type number, and OnCreateItemViewHolder turns that
 * number into a matching layout and view holder. The two methods must agree on the constants.
 */
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.Core.Content;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.NutritionFacts;

namespace WelneRo.ZalnoRel.Droid.Views.ProductDetails.NutritionFacts
{
    public class NutritionFactsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// View type numbers that OnGetItemViewType returns and OnCreateItemViewHolder reads back.
        /// </summary>
        private const int PlainItem = 1;
        private const int HierarchicalItem = 2;
        private const int ChildItem = 3;

        public NutritionFactsRecyclerViewAdapter(AndroidX.RecyclerView.Widget.RecyclerView recyclerView) 
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case HierarchicalItem:
                    var viewHierarchicalItem = inflater.Inflate(Resource.Layout.nutrition_facts_hierarchical_item_cell, parent, false);
                    return new NutritionFactsHierarchicalItemCellViewHolder(viewHierarchicalItem);
                case ChildItem:
                    var viewChildItem = inflater.Inflate(Resource.Layout.nutrition_facts_child_item_cell, parent, false);
                    return new NutritionFactsChildItemCellViewHolder(viewChildItem);
                // PlainItem has no case of its own and falls through to default, as does any
                // unknown view type.
                default:
                    var viewPlainItem = inflater.Inflate(Resource.Layout.nutrition_facts_plain_item_cell, parent, false);
                    return new NutritionFactsPlainItemCellViewHolder(viewPlainItem);
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is NutritionalFactsItem nutritionalFactsItem)
            {
                // Children are checked first, so an item with at least one child is hierarchical
                // whatever its HierarchyLevel; null or empty Children yields false here. Otherwise
                // level 1 picks ChildItem and any other level picks PlainItem. For example, a
                // childless item at level 1 gives 3, and one at level 0 or 2 gives 1.
                if (nutritionalFactsItem.Children?.Any() == true)
                    return HierarchicalItem;

                if (nutritionalFactsItem.HierarchyLevel != 1)
                    return PlainItem;

                return ChildItem;
            }
            
            return PlainItem;
        }
    }
}
