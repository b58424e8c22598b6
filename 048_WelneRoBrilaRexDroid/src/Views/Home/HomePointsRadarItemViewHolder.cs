/*
 * Wraps the code-built UserPointsRadar row in a UserPointsRadarViewHolder and binds that holder to
 * the RadarViewModel exposed by HomePointsRadarItemViewModel.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.PointsRadar;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;

namespace WelneRo.BrilaRex.Droid.Views.Home
{
    public class HomePointsRadarItemViewHolder : RecyclerViewBindableItemViewHolder<HomeViewModel, HomePointsRadarItemViewModel>
    {
        public HomePointsRadarItemViewHolder(UserPointsRadar itemView) : base(itemView)
        {
            // The inner holder owns the radar view's own bindings, and this row holder only passes
            // the RadarViewModel on to it.
            RadarViewHolder = new UserPointsRadarViewHolder(itemView);
        }

        public UserPointsRadarViewHolder RadarViewHolder { get; }

        public override void Bind(BindingSet<HomePointsRadarItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(RadarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.RadarViewModel);
        }
    }
}
