/*
 * Recycler adapter that inflates the available-reward item layout and wraps each view in
 * AvailableRewardsItemViewHolder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Collections;
using WelneRo.Framework.Views;

namespace WelneRo.Mitenex.Droid.Views.Order
{
    public class AvailableRewardsAdapter : FrameworkRecyclerViewPlainAdapterBase
    {
        public AvailableRewardsAdapter(RecyclerView itemView) : base(itemView)
        {
        }

        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView adds the view itself. Passing the parent
            // still lets layout params resolve.
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_view_available_reward, parent, false);
            return new AvailableRewardsItemViewHolder(view);
        }
    }
}
