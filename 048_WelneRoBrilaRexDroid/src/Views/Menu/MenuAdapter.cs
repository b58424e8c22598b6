/*
 * Turns the menu's view models into header, item and footer rows of a RecyclerView.
 * OnGetItemViewType picks a view type for each item, and OnCreateItemViewHolder maps that type to
 * a layout and a holder. The two reload overrides skip the base refresh when the RecyclerView's
 * native handle has already been released.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using System.Collections.Specialized;

namespace WelneRo.BrilaRex.Droid.Views.Menu
{
    public class MenuAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These constants link OnGetItemViewType to OnCreateItemViewHolder, so they must stay
        /// distinct and match in both places.
        /// </summary>
        private const int MenuHeaderViewType = 1;
        private const int MenuItemViewType = 2;
        private const int MenuFooterViewType = 3;

        public MenuAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            View itemView = null;

            switch (viewType)
            {
                // The header uses the same empty holder type as the fallback, but with its real
                // inflated layout.
                case MenuHeaderViewType:
                    itemView = inflater.Inflate(Resource.Layout.menu_header, parent, false);
                    return new RecyclerViewObservableEmptyViewHolder(itemView);
                case MenuItemViewType:
                    itemView = inflater.Inflate(Resource.Layout.menu_item, parent, false);
                    return new MenuItemViewHolder(itemView);
                case MenuFooterViewType:
                    itemView = inflater.Inflate(Resource.Layout.menu_footer, parent, false);
                    return new MenuItemFooterViewHolder(itemView);
                // Any unknown type gets a Gone view, so that row takes no space.
                default:
                    // return an empty view holder as a fallback
                    return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
            }
        }

        /// <summary>
        /// The patterns are tried in order, so header and footer are tested before
        /// MenuItemViewModel. Any other item falls back to the base type, which ends up in the
        /// default case above unless that type equals 1, 2 or 3.
        /// </summary>
        protected override int OnGetItemViewType(object item)
        {
            return item switch
            {
                MenuHeaderItemViewModel _ => MenuHeaderViewType,
                MenuFooterItemViewModel _ => MenuFooterViewType,
                MenuItemViewModel _ => MenuItemViewType,
                _ => base.OnGetItemViewType(item),
            };
        }

        /// <summary>
        /// A zero Handle means the Java-side view no longer exists, so collection changes are
        /// dropped instead of being applied to it.
        /// </summary>
        protected override void ReloadSections(NotifyCollectionChangedEventArgs args)
        {
            if (RecyclerView.Handle != System.IntPtr.Zero)
            {
                base.ReloadSections(args);
            }
        }

        /// <summary>
        /// This uses the same handle guard as above, applied to a single section.
        /// </summary>
        protected override void ReloadSection(int section, NotifyCollectionChangedEventArgs args)
        {
            if (RecyclerView.Handle != System.IntPtr.Zero)
            {
                base.ReloadSection(section, args);
            }
        }
    }
}
