/*
 * Adapter for the favorites tabs list that ignores the view type and builds a TabCellViewHolder on
 * the favorites_tabs_cell layout for every row.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites
{
    public class TabsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public TabsRecyclerViewAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            // The view is not attached to the parent here; the RecyclerView adds it itself when
            // the holder is shown.
            View itemView = layoutInflater.Inflate(Resource.Layout.favorites_tabs_cell, parent, false);

            return new TabCellViewHolder(itemView);
        }
    }
}
