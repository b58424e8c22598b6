/*
 * Adapter for the rewards history list. It inflates each row from the history cell layout into a
 * RewardsHistoryEventItemViewHolder and keeps the history view model as ItemsContext.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsHistory;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsHistory
{
    public class RewardsHistoryAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public RewardsHistoryAdapter(RewardsHistoryViewModel itemsContext, RecyclerView recyclerView)
            : base(recyclerView)
        {
            // Set in the constructor, so it is in place before the fragment attaches the adapter
            // to the RecyclerView.
            ItemsContext = itemsContext;
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            View view = inflater.Inflate(Resource.Layout.rewards_history_cell_layout, parent, false);
            return new RewardsHistoryEventItemViewHolder(view);
        }
    }
}
