/*
 * Supplies tab cells for the recents-and-favorites tab strip. Every position gets a
 * RecentsAndFavoritesTabsItemViewHolder inflated from the same cell layout, whatever viewType is
 * passed.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{

    public class RecentsAndFavoritesTabsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public RecentsAndFavoritesTabsRecyclerViewAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView attaches item views itself; passing
            // parent still applies its layout params.
            var view = LayoutInflater.From(parent.Context)
                .Inflate(WelneRo.Framework.Presentation.Resource.Layout.cell_recents_favorites_tabs_item,
                    parent, false);

            return new RecentsAndFavoritesTabsItemViewHolder(view);
        }
    }
}
