/*
 * Supplies rows for the loyalty program details points list. Every row, whatever its item, is
 * inflated from layout_loyalty_program_details_points_item and wrapped in a
 * LoyaltyProgramDetailsViewHolder, which binds the item's texts.
 */
using Android.Views;

using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Collections;

using WelneRo.Framework.Views;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    /// <summary>
    /// Represents the adapter for the Loyalty Program Details.
    /// </summary>
    public class LoyaltyProgramDetailsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public LoyaltyProgramDetailsAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false so the RecyclerView attaches the row itself, while parent
            // still provides the layout params.
            var itemView = LayoutInflater
                .From(parent.Context)
                .Inflate(Resource.Layout.layout_loyalty_program_details_points_item, parent, false);

            return new LoyaltyProgramDetailsViewHolder(itemView);
        }
    }
}
