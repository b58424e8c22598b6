/*
 * Recycler adapter for the available-rewards list; it creates the holder for each row.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.Order.Components.AvailableRewards
{
    /// <summary>
    /// Every row is a reward card; viewType is ignored.
    /// </summary>
    public class AvailableRewardsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public AvailableRewardsAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row itself; the parent is
            // passed only for layout parameters.
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_available_reward, parent, false);
            return new AvailableRewardItemViewHolder(itemView);
        }
    }
}
