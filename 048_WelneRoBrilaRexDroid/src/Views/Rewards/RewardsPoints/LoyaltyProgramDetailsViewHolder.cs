/*
 * Binds one row of the loyalty points list. The constructor finds the count and description text
 * views in the inflated row, and Bind ties them to PointsCount and PointsDescription of
 * LoyaltyProgramDetailsPointsItemViewModel.
 */
using Android.Views;
using Android.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    /// <summary>
    /// The context type argument is object. LoyaltyProgramDetailsActivity, which creates this list,
    /// sets no ItemsContext on its adapter.
    /// </summary>
    public class LoyaltyProgramDetailsViewHolder : RecyclerViewBindableItemViewHolder<object, LoyaltyProgramDetailsPointsItemViewModel>
    {
        public LoyaltyProgramDetailsViewHolder(View itemView) : base(itemView)
        {
            // The views are looked up once per holder, and item data only arrives through Bind.
            PointsCountTextView = itemView.FindViewById<TextView>(Resource.Id.text_view_points_count);
            PointsDescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.text_view_points_description);
        }

        private TextView PointsCountTextView { get; }

        private TextView PointsDescriptionTextView { get; }

        public override void Bind(BindingSet<LoyaltyProgramDetailsPointsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(PointsCountTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.PointsCount);

            bindingSet
                .Bind(PointsDescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.PointsDescription);
        }
    }
}
