/*
 * Binds the home list's rewards row. The two buttons are looked up once in the constructor, and
 * Bind routes their clicks to EarnPointsCommand and MyRewardsCommand on
 * HomeRewardsActionsItemViewModel.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;

namespace WelneRo.BrilaRex.Droid.Views.Home
{
    public class HomeRewardsActionsViewHolder : RecyclerViewBindableItemViewHolder<HomeViewModel, HomeRewardsActionsItemViewModel>
    {
        public HomeRewardsActionsViewHolder(View itemView) : base(itemView)
        {
            EarnPointsButton = itemView.FindViewById<Button>(Resource.Id.rewardsHeaderEarnPointsBtn);
            MyRewardsButton = itemView.FindViewById<Button>(Resource.Id.rewardsHeaderRewardsBtn);
        }

        public Button EarnPointsButton { get; }

        public Button MyRewardsButton { get; }

        public override void Bind(BindingSet<HomeRewardsActionsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Binding the click to a command hands taps to the view model, so this holder has no
            // click handlers of its own to add or remove.
            bindingSet.Bind(EarnPointsButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.EarnPointsCommand);

            bindingSet.Bind(MyRewardsButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.MyRewardsCommand);
        }
    }
}
