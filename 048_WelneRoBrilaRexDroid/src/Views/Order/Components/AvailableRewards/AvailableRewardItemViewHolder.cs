/*
 * Binds one reward row of the available-rewards list to its item's nested RewardCardViewModel:
 * title, description, applied indicator and select button.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards;

namespace WelneRo.BrilaRex.Droid.Views.Order.Components.AvailableRewards
{
    /// <summary>
    /// Row for one reward; the select button applies the reward or, when applied, removes it.
    /// </summary>
    public class AvailableRewardItemViewHolder : RecyclerViewBindableItemViewHolder<AvailableRewardsViewModel, RewardItemViewModel>
    {
        /// <summary>
        /// The views are looked up once, when the holder is created.
        /// </summary>
        public AvailableRewardItemViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.available_reward_title_text_view);
            DescriptionTextView = itemView.FindViewById<TextView>(Resource.Id.available_reward_description_text_view);
            AppliedIndicatorView = itemView.FindViewById<ImageView>(Resource.Id.available_reward_applied_image_view);
            SelectButton = itemView.FindViewById<Button>(Resource.Id.available_reward_select_button);
        }

        private TextView TitleTextView { get; }
        private TextView DescriptionTextView { get; }
        private ImageView AppliedIndicatorView { get; }
        private Button SelectButton { get; }

        /// <summary>
        /// Every binding goes through RewardCardViewModel, so the row shows that card's state and
        /// not the row item's own properties.
        /// </summary>
        public override void Bind(BindingSet<RewardItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.RewardCardViewModel.Title);

            bindingSet.Bind(DescriptionTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.RewardCardViewModel.Description);

            // IsApplied true shows the indicator. False removes it from the layout entirely, as
            // gone and not merely invisible.
            bindingSet.Bind(AppliedIndicatorView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.RewardCardViewModel.IsApplied)
                .WithConversion<VisibleGoneValueConverter>();

            // The button is bound to SelectCommand in both states; the card's command decides
            // whether a tap applies or removes the reward.
            bindingSet.Bind(SelectButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.RewardCardViewModel.SelectCommand);
        }
    }
}
