/*
 * Adapts the submenu's grouped items to a RecyclerView, choosing each row's layout from the
 * runtime type of its view model. Products get view type 1 and a real product cell, and
 * SubmenuItemViewModel headers get type 2 and a title cell. Any other item or header, including
 * EmptySectionHeaderViewModel headers with type 3, gets an invisible placeholder. Reload calls are
 * dropped once the RecyclerView has no Java object behind it.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptySectionHeader;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using System.Collections.Specialized;

namespace WelneRo.BrilaRex.Droid.Views.Submenu
{
    public class SubmenuAdapter : FrameworkRecyclerViewGroupedAdapterBase
    {
        #region Consts

        private const int SubmenuProductItemViewType = 1;

        private const int SubmenuItemViewType = 2;

        /// <summary>
        /// This type is returned for empty section headers but is not matched in
        /// OnCreateSectionHeaderViewHolder, so those headers land in the hidden placeholder branch.
        /// </summary>
        private const int EmptySectionHeaderViewType = 3;

        #endregion

        #region Init

        public SubmenuAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        #endregion

        #region Methods

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(
            ViewGroup parent,
            int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == SubmenuProductItemViewType)
            {
                var view = inflater.Inflate(
                    Resource.Layout.view_submenu_product_item_cell,
                    parent,
                    false);

                return new SubmenuProductItemViewHolder(view);
            }
            else
            {
                // Fallback for every item that is not a product: a bare View set to Gone, so the
                // row takes no space while row positions still line up with the data.
                return new RecyclerViewObservableEmptyViewHolder(
                    new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        protected override RecyclerViewObservableViewHolder OnCreateSectionHeaderViewHolder(
            ViewGroup parent,
            int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == SubmenuItemViewType)
            {
                var view = inflater.Inflate(
                    Resource.Layout.view_submenu_item_cell,
                    parent,
                    false);

                return new SubmenuItemViewHolder(view);
            }
            else
            {
                return new RecyclerViewObservableEmptyViewHolder(
                    new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        /// <summary>
        /// Only SubmenuProductItemViewModel items get their own type. Other items keep the base
        /// type and so receive the placeholder.
        /// </summary>
        protected override int OnGetItemViewType(
            object item)
        {
            if (item is SubmenuProductItemViewModel)
            {
                return SubmenuProductItemViewType;
            }

            return base.OnGetItemViewType(item);
        }

        protected override int OnGetSectionHeaderViewType(
            object group)
        {
            if (group is SubmenuItemViewModel)
            {
                return SubmenuItemViewType;
            }

            if(group is EmptySectionHeaderViewModel)
            {
                return EmptySectionHeaderViewType;
            }

            return base.OnGetSectionHeaderViewType(group);
        }

        protected override void ReloadSections(
            NotifyCollectionChangedEventArgs args)
        {
            // Handle is zero when the managed RecyclerView wrapper no longer has a Java object
            // behind it, for example after disposal. Passing the collection change to the base
            // would then reach a native view that no longer exists, so the change is dropped.
            if (RecyclerView.Handle == System.IntPtr.Zero)
            {
                return;
            }

            base.ReloadSections(args);
        }

        protected override void ReloadSection(
            int section,
            NotifyCollectionChangedEventArgs args)
        {
            // The same guard, applied to a change inside a single section.
            if (RecyclerView.Handle == System.IntPtr.Zero)
            {
                return;
            }

            base.ReloadSection(section, args);
        }
        #endregion
    }
}
