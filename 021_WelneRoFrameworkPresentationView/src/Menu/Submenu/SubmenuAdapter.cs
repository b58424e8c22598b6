/*
 * Builds view holders for a grouped RecyclerView of submenu categories and their products. The
 * view type is chosen from the view model's runtime type: product items map to 1, category headers
 * to 2 and empty section headers to 3. Anything else falls back to the base adapter. Only types 1
 * and 2 inflate a real layout. Every other type, including 3, gets a bare view set to Gone, so
 * that row takes no space on screen.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.EmptySectionHeader;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu {
    public class SubmenuAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        /// <summary>
        /// These ids are produced by the OnGet…ViewType overrides below and compared again in the
        /// OnCreate… methods, so the two sides must use the same constants.
        /// </summary>
        private const int SubmenuProductItemViewType = 1;
        private const int SubmenuItemViewType = 2;
        private const int EmptySectionHeaderViewType = 3;

        public SubmenuAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == SubmenuProductItemViewType)
            {
                // attachToRoot is false because RecyclerView adds the row to its parent itself.
                var view = inflater.Inflate(Resource.Layout.cell_submenu_product_item, parent, false);
                return new SubmenuProductItemViewHolder(view);
            }
            else
            {
                // An unrecognised item type gets a placeholder view instead of throwing, and
                // because it is Gone it takes no layout space.
                var emptyView = new View(parent.Context) { Visibility = Android.Views.ViewStates.Gone };
                return new RecyclerViewObservableEmptyViewHolder(emptyView);
            }
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == SubmenuItemViewType)
             {
                var view = inflater.Inflate(Resource.Layout.cell_submenu_category_item, parent, false);
                return new SubmenuItemViewHolder(view);
            }
            else
            {
                // Empty section headers (type 3) also arrive here, so such a section shows its
                // items with no visible header.
                var emptyView = new View(parent.Context) { Visibility = Android.Views.ViewStates.Gone };
                return new RecyclerViewObservableEmptyViewHolder(emptyView);
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is SubmenuProductItemViewModel)
            {
                return SubmenuProductItemViewType;
            }
            else
            {
                // Items that are not products keep whatever view type the base adapter assigns,
                // and they then get the placeholder above.
                return base.OnGetItemViewType(item);
            }
        }

        protected override int OnGetSectionHeaderViewType(object group)
        {
            if (group is SubmenuItemViewModel)
            {
                return SubmenuItemViewType;
            }
            else if (group is EmptySectionHeaderViewModel)
            {
                return EmptySectionHeaderViewType;
            }
            else
            {
                return base.OnGetSectionHeaderViewType(group);
            }
        }
    }
}
