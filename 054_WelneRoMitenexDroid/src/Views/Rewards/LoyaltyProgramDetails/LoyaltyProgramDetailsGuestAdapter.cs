/*
 * Recycler adapter for the guest rewards list in loyalty program details. It inflates the guest
 * rewards item layout for every view type and wraps it in a guest item view holder, which binds
 * the row text.
 */
using Android.Views;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards.LoyaltyProgramDetails;

namespace WelneRo.Mitenex.Droid.Views.Rewards.LoyaltyProgramDetails;

public class LoyaltyProgramDetailsGuestAdapter : FrameworkRecyclerViewPlainAdapterBase
{
    public LoyaltyProgramDetailsGuestAdapter(AndroidX.RecyclerView.Widget.RecyclerView recyclerView) : base(recyclerView)
    {
    }

    protected override FlexiMvvm.Collections.RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
    {
        // attachToRoot is false because RecyclerView attaches the row itself; the parent only
        // provides layout parameters.
        var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_loyalty_guest_rewards, parent, false);
            
        return new LoyaltyProgramDetailsGuestItemViewHolder(view);
    }
}
