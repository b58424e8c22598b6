/*
 * View holder for one guest reward row. It finds the row's text view once in the constructor and
 * binds its text to the item view model's GuestReward value.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards.LoyaltyProgramDetails;

namespace WelneRo.Mitenex.Droid.Views.Rewards.LoyaltyProgramDetails;

public class LoyaltyProgramDetailsGuestItemViewHolder
    : RecyclerViewBindableItemViewHolder<LoyaltyProgramDetailsViewModel, LoyaltyProgramDetailsGuestRewardsItemViewModel>
{
    public LoyaltyProgramDetailsGuestItemViewHolder(View itemView) : base(itemView)
    {
        // Looked up once per holder, so recycled rows rebind data without searching the view tree
        // again.
        GuestRewardTextView = itemView.FindViewById<TextView>(Resource.Id.guestReward);
    }
        
    private TextView GuestRewardTextView { get; }

    public override void Bind(BindingSet<LoyaltyProgramDetailsGuestRewardsItemViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        // The text view shows the item's GuestReward value.
        bindingSet.Bind(GuestRewardTextView)
            .For(v => v.TextBinding())
            .To(vm => vm.GuestReward);
    }
}
