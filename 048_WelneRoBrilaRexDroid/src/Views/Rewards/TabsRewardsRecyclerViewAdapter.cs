/*
 * Supplies the rewards tab strip: each tab row is inflated from the tab cell layout and wrapped in
 * a TabRewardCellViewHolder.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid;

namespace WelneRo.BrilaRex.Droid.Views.Rewards
{
    public class TabsRewardsRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public TabsRewardsRecyclerViewAdapter(RecyclerView recyclerView)
            : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView adds the item view to the parent itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Rewards_tab_cell_view_container, parent, false);
            return new TabRewardCellViewHolder(itemView);
        }
    }
}
