/*
 * Drives the reward points list, which mixes six kinds of rows. OnGetItemViewType maps each item's
 * view model class to a numeric view type, and OnCreateItemViewHolder turns that number back into
 * an inflated layout and a matching view holder. For example, a RewardItemViewModel yields 3, and
 * 3 inflates layout_reward into a RewardItemViewHolder. Section reloads are passed to the base
 * only while the RecyclerView still has a Java object behind it.
 */
using System.Collections.Specialized;

using Android.Views;

using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Collections;

using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    public class RewardPointsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        /// <summary>
        /// These view type ids are shared by OnGetItemViewType and OnCreateItemViewHolder, so each
        /// must be distinct, and a new kind of row needs a case in both switches.
        /// </summary>
        private const int PointsRadarViewType = 1;

        private const int RewardActionsViewType = 2;

        private const int RewardItemViewType = 3;

        private const int RewardFooterItemViewType = 4;
        
        private const int LoyaltyProgramActionsViewType = 5;
        
        private const int ReferallCodeViewType = 6;

        public RewardPointsAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            var layoutInflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case PointsRadarViewType:
                    {
                        var itemView = layoutInflater.Inflate(Resource.Layout.layout_rewards_radar, parent, false);
                        return new RewardPointsRadarViewHolder(itemView);
                    }

                case RewardActionsViewType:
                    {
                        var itemView = layoutInflater.Inflate(Resource.Layout.layout_reward_actions, parent, false);
                        return new RewardActionsItemViewHolder(itemView);
                    }
                case RewardItemViewType:
                    {
                        var itemView = layoutInflater.Inflate(Resource.Layout.layout_reward, parent, false);
                        return new RewardItemViewHolder(itemView);
                    }
                case RewardFooterItemViewType:
                    {
                        var itemView = layoutInflater.Inflate(Resource.Layout.layout_rewards_reward_footer, parent, false);
                        // The footer gets the plain base holder, so nothing in its layout is bound
                        // to the item.
                        return new RecyclerViewObservableViewHolder(itemView);
                    }
                case LoyaltyProgramActionsViewType:
                    {
                        var itemView = layoutInflater.Inflate(Resource.Layout.layout_loyalty_program_actions, parent, false);
                        return new LoyaltyProgramActionsViewHolder(itemView);
                    }
                case ReferallCodeViewType:
                    {
                        var itemView = layoutInflater.Inflate(Resource.Layout.layout_referral_code, parent, false);
                        return new ReferralCodeViewHolder(itemView);
                    }
                // Any view type outside 1 to 6 gets a placeholder view, and Gone keeps it from
                // taking any space in the list.
                default:
                    var emptyItemView = new View(parent.Context)
                    {
                        Visibility = ViewStates.Gone
                    };

                    return new RecyclerViewObservableEmptyViewHolder(emptyItemView);
            }
        }

        protected override int OnGetItemViewType(object item)
        {
            // Type patterns are tested in order and the first match wins. Items of none of these
            // classes fall through to the base implementation.
            switch (item)
            {
                case RewardPointsRadarItemViewModel _:
                    return PointsRadarViewType;

                case RewardActionsItemViewModel _:
                    return RewardActionsViewType;

                case RewardItemViewModel _:
                    return RewardItemViewType;

                case RewardFooterItemViewModel _:
                    return RewardFooterItemViewType;

                case LoyaltyProgramActionsItemViewModel _:
                    return LoyaltyProgramActionsViewType;

                case ReferralCodeItemViewModel _:
                    return ReferallCodeViewType;
            }

            return base.OnGetItemViewType(item);
        }

        protected override void ReloadSections(NotifyCollectionChangedEventArgs args)
        {
            // A zero Handle means the managed RecyclerView wrapper no longer refers to a Java
            // object, as after disposal. The reload is then skipped rather than calling into the
            // wrapper, so collection changes that arrive after the view is torn down are dropped.
            if (RecyclerView.Handle != System.IntPtr.Zero)
            {
                base.ReloadSections(args);
            }
        }

        protected override void ReloadSection(int section, NotifyCollectionChangedEventArgs args)
        {
            // Applies the same guard to single-section reloads.
            if (RecyclerView.Handle != System.IntPtr.Zero)
            {
                base.ReloadSection(section, args);
            }
        }
    }
}
