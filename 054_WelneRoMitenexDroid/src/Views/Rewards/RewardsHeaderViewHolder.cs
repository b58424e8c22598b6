/*
 * Binds the header row of the rewards list. The constructor looks up the views once, and two Bind
 * overloads wire them. One binds against the list-level RewardsViewModel, for the loyalty bar and
 * the info button command. The other binds against the header item's own view model, for the three
 * text values.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Views.Shared.LoyaltyBar;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.LoyaltyBar;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsHeaderViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, RewardsHeaderViewModel>
    {
        private LoyaltyBarViewHolder LoyaltyBarViewHolder { get; }
        private TextView WelcomeTextView { get; }
        private TextView AmountTextView { get; }
        private TextView PointsCountTextView { get; }
        private ImageButton InfoButton { get; }

        public RewardsHeaderViewHolder(View itemView)
            : base(itemView)
        {
            WelcomeTextView = itemView.FindViewById<TextView>(Resource.Id.welcomeTextView);
            AmountTextView = itemView.FindViewById<TextView>(Resource.Id.amountTextView);
            PointsCountTextView = itemView.FindViewById<TextView>(Resource.Id.pointsCountTextView);
            InfoButton = itemView.FindViewById<ImageButton>(Resource.Id.infoButton);
            // The loyalty bar is a nested layout, so it is wrapped in its own view holder. That
            // holder receives a whole view model through SetViewModelBinding.
            var loyaltyBarView = itemView.FindViewById<View>(Resource.Id.loyaltyBarView);
            LoyaltyBarViewHolder = new LoyaltyBarViewHolder(loyaltyBarView);
        }

        public override void Bind(BindingSet<RewardsViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(LoyaltyBarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.LoyaltyBar);

            // Tapping the info button runs the list view model's navigation command, not anything
            // on the header item.
            bindingSet.Bind(InfoButton)
                .For(v => v.ClickBinding(false))
                .To(vm => vm.NavigateToInfoCommand);
        }

        public override void Bind(BindingSet<RewardsHeaderViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            // Each text view shows a preformatted string from the header item; no formatting
            // happens here.
            bindingSet.Bind(WelcomeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.WelcomeText);

            bindingSet.Bind(AmountTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.BucksAmountText);

            bindingSet.Bind(PointsCountTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.MitenexPointsText);
        }
    }
}
