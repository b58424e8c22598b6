/*
 * Tab cell for the rewards modes. The constructor finds the title text and the indicator and
 * paints the indicator with the red color resource. Bind shows the item's Title and ties the
 * indicator's visibility to IsSelected.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards;

namespace WelneRo.BrilaRex.Droid.Views.Rewards
{
    public class TabRewardCellViewHolder : RecyclerViewBindableItemViewHolder<object,
        RewardsModeItemViewModel>
    {
        public TabRewardCellViewHolder(View view) : base(view)
        {
            GroupTitleTextView = view.FindViewById<TextView>(Resource.Id.titleText);
            IndicatorView = view.FindViewById<View>(Resource.Id.tabIndicator);
            IndicatorView.SetBackgroundResource(Resource.Color.red);
        }
        private TextView GroupTitleTextView
        {
            get;
        }
        private View IndicatorView
        {
            get;
        }

        public override void Bind(BindingSet<RewardsModeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(GroupTitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // VisibleGoneValueConverter maps true to Visible and false to Gone, so only a selected
            // tab shows its indicator, and unselected tabs leave no gap.
            bindingSet.Bind(IndicatorView).For(v => v.VisibilityBinding()).To(vm => vm.IsSelected).WithConversion<VisibleGoneValueConverter>();
        }
    }
}
