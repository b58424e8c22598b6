/*
 * Creates the row view holders for the rewards history list. OnGetItemViewType gives each
 * RewardsHistoryEventItemViewModel a fixed view type. OnCreateItemViewHolder inflates the event
 * cell for that type and returns a hidden placeholder holder for every other type.
 */
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory
{
    public class RewardsHistoryEventsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// Both OnGetItemViewType and OnCreateItemViewHolder read this value, so the two must stay
        /// in agreement.
        /// </summary>
        private const int RewardsHistoryEventItemViewType = 1;

        public RewardsHistoryEventsAdapter(RecyclerView recyclerView)
          : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            if (viewType == RewardsHistoryEventItemViewType)
            {
                // Passing parent with attachToRoot false lets the cell get layout params from the
                // RecyclerView while leaving the RecyclerView to attach the row itself.
                var view = layoutInflater.Inflate(Resource.Layout.cell_rewards_history_event_item, parent, false);
                return new RewardsHistoryEventItemViewHolder(view);
            }

            // For any other view type, an empty View set to Gone is returned, so the row takes no
            // space instead of failing to create a holder.
            return new RecyclerViewObservableEmptyViewHolder(new View(parent.Context) { Visibility = ViewStates.Gone });
        }

        protected override int OnGetItemViewType(object item)
        {
            if (item is RewardsHistoryEventItemViewModel)
            {
                return RewardsHistoryEventItemViewType;
            }

            // Items that are not event view models fall back to the base type, which the method
            // above turns into the hidden placeholder.
            return base.OnGetItemViewType(item);
        }
    }
}
