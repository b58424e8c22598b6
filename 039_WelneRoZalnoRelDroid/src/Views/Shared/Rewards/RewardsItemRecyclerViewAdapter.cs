/*
 * Feeds reward items to the container's RecyclerView, creating a RewardsItemViewHolder for each
 * inflated rewards_item_view.
 */
using Android.Views;
using WelneRo.Framework.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using FlexiMvvm.Collections;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards
{
    public class RewardsItemRecyclerViewAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public RewardsItemRecyclerViewAdapter(
            object itemsContext,
            RecyclerView recyclerView
        ) : base(recyclerView)
        {
            ItemsContext = itemsContext;
        }

        /// <summary>
        /// Resolves to null when ItemsContext is not a RewardsContainerView or that view has no
        /// ViewModel yet.
        /// </summary>
        private RewardsContainerViewModel ViewModel => (ItemsContext as RewardsContainerView)?.ViewModel;
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the item view itself, and the
            // parent is passed only for layout params.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.rewards_item_view, parent, false);
            return new RewardsItemViewHolder(view);
        }

        /// <summary>
        /// Rebinds every item through NotifyDataSetChanged; the style argument plays no part in it.
        /// </summary>
        internal void UpdateListOrientation(RewardCollectionViewStyle rewardCollectionViewStyle)
        {
            NotifyDataSetChanged();
        }
    }
}
