/*
 * Binds a header row of the rewards offers list: the constructor finds its title TextView once,
 * and Bind ties that view's text to OffersTitle.
 */
using System.Linq.Expressions;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsOffersHeaderViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, RewardsOffersHeaderViewModel>
    {
        public RewardsOffersHeaderViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(2131297370);
        }

        private TextView TitleTextView { get; }

        public override void Bind(BindingSet<RewardsOffersHeaderViewModel> bindingSet)
        {
            // The base Bind runs first, so any bindings the base class sets up are kept alongside
            // this one.
            base.Bind(bindingSet);
                        
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.OffersTitle);
        }
    }
}
