/*
 * Builds the rows of the rewards list in a RecyclerView by pairing each item view model type with
 * a layout and a view holder. OnGetItemViewType turns an item into one of seven numeric view types
 * by checking its runtime type. OnCreateItemViewHolder later receives that number and inflates the
 * matching layout. Any number outside that set gets the offer row, so the two methods must keep
 * their constants in step.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Views.Shared.EmptyState;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState;
using EmptyStateItemViewHolder = WelneRo.Mitenex.Droid.Views.Shared.EmptyState.EmptyStateItemViewHolder;
using EmptyStateItemViewModel = WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState.EmptyStateItemViewModel;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    /// <summary>
    /// Adapter over a mixed list of reward view models; the items themselves come from the base
    /// class, which is bound from the fragment.
    /// </summary>
    public class RewardsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// View type ids shared by both overrides; each must be unique, and a value reused by the
        /// base class would be sent to the matching case below instead of the offer row.
        /// </summary>
        private const Int32 RewardsEmptyStateViewType = 1;
        private const Int32 RewardsHeaderViewType = 2;
        private const Int32 RewardsButtonsViewType = 3;
        private const Int32 RewardsOffersHeaderViewType = 4;
        private const Int32 RewardsOffersEmptyViewType = 5;
        private const Int32 RewardsOffersFooterViewType = 6;
        private const Int32 RewardsReferFriendViewType = 7;

        public RewardsAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        /// <summary>
        /// Called by RecyclerView once per view type that needs a new holder, with the number
        /// returned by OnGetItemViewType.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, Int32 viewType)
        {
            // Inflating from the parent's context keeps the parent's theme on every row.
            LayoutInflater layoutInflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case RewardsEmptyStateViewType:
                    // Passing parent with attachToRoot false gives the row the parent's layout
                    // params while leaving it to RecyclerView to add the view.
                    View emptyStateItemView = layoutInflater.Inflate(Resource.Layout.view_empty_state_item, parent, false);
                    return new EmptyStateItemViewHolder(emptyStateItemView);
                case RewardsHeaderViewType:
                    View rewardsHeaderItemView = layoutInflater.Inflate(Resource.Layout.view_rewards_header, parent, false);
                    return new RewardsHeaderViewHolder(rewardsHeaderItemView);
                case RewardsButtonsViewType:
                    View rewardsButtonsItemView = layoutInflater.Inflate(Resource.Layout.view_rewards_buttons, parent, false);
                    return new RewardsButtonsItemViewHolder(rewardsButtonsItemView);
                case RewardsOffersHeaderViewType:
                    View rewardsOffersHeaderItemView = layoutInflater.Inflate(Resource.Layout.view_rewards_offers_header, parent, false);
                    return new RewardsOffersHeaderViewHolder(rewardsOffersHeaderItemView);
                case RewardsOffersEmptyViewType:
                    View rewardsOffersEmptyItemView = layoutInflater.Inflate(Resource.Layout.view_rewards_offers_empty, parent, false);
                    return new RewardsOffersEmptyViewHolder(rewardsOffersEmptyItemView);
                case RewardsOffersFooterViewType:
                    View rewardsOffersFooterItemView = layoutInflater.Inflate(Resource.Layout.view_rewards_offers_footer, parent, false);
                    return new RewardsOffersFooterViewHolder(rewardsOffersFooterItemView);
                case RewardsReferFriendViewType:
                    View rewardsReferFriendItemView = layoutInflater.Inflate(Resource.Layout.view_rewards_refer_friend, parent, false);
                    return new RewardsReferFriendItemViewHolder(rewardsReferFriendItemView);
                // Catches every view type not listed above, so any item left unmatched in
                // OnGetItemViewType is shown as an offer row, unless the base returns one of the
                // numbers 1 to 7.
                default:
                    View rewardsOffersItemView = layoutInflater.Inflate(Resource.Layout.view_rewards_offer, parent, false);
                    return new RewardsOffersItemViewHolder(rewardsOffersItemView);
            }
        }

        /// <summary>
        /// Checks run in order and the first match wins, so a view model that derives from one of
        /// these types gets the earlier id.
        /// </summary>
        protected override Int32 OnGetItemViewType(Object item)
        {
            if (item is EmptyStateItemViewModel)
            {
                return RewardsEmptyStateViewType;
            }
            
            if (item is RewardsHeaderViewModel)
            {
                return RewardsHeaderViewType;
            }            

            if (item is RewardsButtonsItemViewModel)
            {
                return RewardsButtonsViewType;
            }

            if (item is RewardsOffersHeaderViewModel)
            {
                return RewardsOffersHeaderViewType;
            }
            
            if (item is RewardsOffersEmptyViewModel)
            {
                return RewardsOffersEmptyViewType;
            }
            
            if (item is RewardsOffersFooterViewModel)
            {
                return RewardsOffersFooterViewType;
            }
            
            if (item is RewardsReferFriendItemViewModel)
            {
                return RewardsReferFriendViewType;
            }

            // Everything else, such as the individual offers, falls through to the base mapping
            // and then to the default case in OnCreateItemViewHolder.
            return base.OnGetItemViewType(item);
        }
    }
}
