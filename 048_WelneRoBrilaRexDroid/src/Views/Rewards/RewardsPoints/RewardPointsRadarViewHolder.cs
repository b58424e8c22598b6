/*
 * Shows the points-radar row of the reward points list. It wraps the row's UserPointsRadar in its
 * own UserPointsRadarViewHolder and passes that nested holder the radar view model.
 */
using System.Linq.Expressions;
using Android.Runtime;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.PointsRadar;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    public class RewardPointsRadarViewHolder : RecyclerViewBindableItemViewHolder<RewardPointsViewModel, RewardPointsRadarItemViewModel>
    {
        public RewardPointsRadarViewHolder(View itemView) : base(itemView)
        {
            var radarView = itemView.FindViewById<UserPointsRadar>(Resource.Id.radar_view);
            // The nested holder is built once per row and kept for every later Bind call, which
            // only changes the view model it receives.
            RadarViewHolder = new UserPointsRadarViewHolder(radarView);
        }

        public UserPointsRadarViewHolder RadarViewHolder { get; }

        public override void Bind(BindingSet<RewardPointsRadarItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet
                .Bind(RadarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.RadarViewModel);
        }
    }
}
