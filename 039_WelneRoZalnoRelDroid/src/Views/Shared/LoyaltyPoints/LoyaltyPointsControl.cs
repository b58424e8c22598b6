/*
 * Shows a loyalty points summary: a points label, a progress bar, a member badge, and loading and
 * retry states. The constructors inflate the layout and look up the child views. The owner then
 * calls Initialize to choose the Home or Rewards variant, and Bind after that, because Bind reads
 * the chosen type to decide which groups it wires. Membership type changes arrive through the
 * custom binding and reach UpdateMemberViewType, which swaps the badge and recolours the bar.
 * FloatToIntProgressConverter turns the view model's fractional progress into the bar's 0–100
 * integer scale.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Droid.Views.Shared.LoyaltyPoints.Bindings;
using System;
using Android.Graphics.Drawables;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.LoyaltyPoints
{
    public class LoyaltyPointsControl : BindableLinearLayout<LoyaltyPointsViewModel>
    {
        /// <summary>
        /// Upper bound of the progress bar, matching the ×100 scaling in
        /// FloatToIntProgressConverter: 0.42f becomes 42 of 100.
        /// </summary>
        const int _maxProgress = 100;
        TextView _loyalityPointsText;
        TextView _avaliablePointsText;
        TextView _rewardsProgressBarText;
        ImageButton _rewardsInfoIcon;
        ProgressBar _loyaltyRewardsProgressBar;
        RetryStateView _retryStateView;
        LoadingLayoutView _loadingView;
        ImageView _rewardsMemberImageView;
        /// <summary>
        /// Set by Initialize and read later by Bind and UpdateMemberViewType; until Initialize
        /// runs, it holds the enum's default value.
        /// </summary>
        RewardLoyaltyControlType _controlType;
        Group _rewardPageGroup;
        LinearLayout _rewardsTextContainer;
        Group _successStateGroup;

        public LoyaltyPointsControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public LoyaltyPointsControl(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init(Context);
        }

        /// <summary>
        /// Call this before Bind, since Bind checks _controlType to decide whether the reward page
        /// group's visibility gets bound. For Home, the reward-only views are hidden here and
        /// nothing rebinds them later.
        /// </summary>
        public void Initialize(RewardLoyaltyControlType controlType)
        {
            _controlType = controlType;
            if (controlType == RewardLoyaltyControlType.Home)
            {
                _rewardPageGroup.Visibility = ViewStates.Gone;
                _rewardsTextContainer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Both constructors run this, so the child view fields are assigned before Initialize or
        /// Bind can use them.
        /// </summary>
        private void Init(Context context)
        {
            var inflater = context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            // Inflates only when the control has no children yet, so an instance that already
            // holds the layout does not get a second copy.
            if (ChildCount == 0)
                inflater.Inflate(Resource.Layout.loyalty_points_control, this);

            _loyalityPointsText = FindViewById<TextView>(Resource.Id.loyalty_points_text);
            _avaliablePointsText = FindViewById<TextView>(Resource.Id.available_points_text);
            _loyaltyRewardsProgressBar = FindViewById<ProgressBar>(Resource.Id.loyalty_rewards_progress_bar);
            _rewardsProgressBarText = FindViewById<TextView>(Resource.Id.rewards_progress_bar_text);
            _rewardsInfoIcon = FindViewById<ImageButton>(Resource.Id.rewards_info_icon);
            _rewardsMemberImageView = FindViewById<ImageView>(Resource.Id.rewards_member_image);
            _successStateGroup = FindViewById<Group>(Resource.Id.success_state_group);
            _rewardPageGroup = FindViewById<Group>(Resource.Id.reward_page_group);
            _rewardsTextContainer = FindViewById<LinearLayout>(Resource.Id.rewards_text_container);

            var loadingContainerView = FindViewById<ViewGroup>(Resource.Id.loading_container);
            // The loading indicator lives inside its own container; its inner view gets a
            // transparent background so the control's content shows through while it loads.
            _loadingView = new LoadingLayoutView(loadingContainerView);

            var loadingLayoutView = loadingContainerView.FindViewById<ViewGroup>(Resource.Id.loading_view);
            loadingLayoutView.SetBackgroundColor(Color.Transparent);

            _retryStateView = FindViewById<RetryStateView>(Resource.Id.loyaltyRetryStateView);
            // The bar's maximum must stay in step with the converter's ×100 factor, or progress
            // values would be mis-scaled.
            _loyaltyRewardsProgressBar.Max = _maxProgress;
        }

        public override void Bind(BindingSet<LoyaltyPointsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The success content and the retry view use different visibility converters, so they
            // hide in different ways.
            bindingSet.Bind(_successStateGroup).For(v => v.VisibilityBinding()).To(vm => vm.IsContentVisible).WithConversion<VisibleInvisibleValueConverter>();
            // Only the Rewards variant ties the reward page group to content visibility; Home
            // keeps the Gone state set in Initialize.
            if (_controlType == RewardLoyaltyControlType.Rewards)
            {
                bindingSet.Bind(_rewardPageGroup).For(v => v.VisibilityBinding()).To(vm => vm.IsContentVisible).WithConversion<VisibleInvisibleValueConverter>();
            }
            bindingSet.Bind(_retryStateView).For(v => v.VisibilityBinding()).To(vm => vm.IsLoyaltyPointUnloaded).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_retryStateView.RetryLinkTextView).For(v => v.ClickBinding()).To(vm => vm.RefreshCommand);
            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            bindingSet.Bind(_loyalityPointsText).For(v => v.TextBinding()).To(vm => vm.LoyaltyPointsText);
            bindingSet.Bind(_rewardsProgressBarText).For(v => v.TextBinding()).To(vm => vm.ProgressBarText);
            bindingSet.Bind(_loyaltyRewardsProgressBar).For(v => v.ProgressBinding()).To(vm => vm.LoyaltyRewardsProgress)
                .WithConversion<FloatToIntProgressConverter>();
            bindingSet.Bind(_rewardsInfoIcon).For(v => v.ClickBinding()).To(vm => vm.InfoTappedCommand);
            // Binds the control itself, so membership type changes go through
            // LoyaltyPointsBindings into UpdateMemberViewType.
            bindingSet.Bind(this).For(v => v.LoyaltyPointsMembershipTypeBinding()).To(vm => vm.LoyaltyMembershipType);
        }

        /// <summary>
        /// JamFam selects the in-rewards drawable and green; every other value, including -1,
        /// selects the available drawable and yellow. An underlying value of -1 hides the badge. In
        /// non-Home variants it also hides the progress bar; in Home the bar's visibility is never
        /// changed here.
        /// </summary>
        internal void UpdateMemberViewType(LoyaltyPointsMembershipType type)
        {
            var memberImageResource = type == LoyaltyPointsMembershipType.JamFam
            ? Context.GetDrawable(Resource.Drawable.rewards_progress_in_rewards_drawable)
            : Context.GetDrawable(Resource.Drawable.rewards_progress_avaliable_in_drawable);

            var memberColor = type == LoyaltyPointsMembershipType.JamFam ? Context.GetColor(Resource.Color.pridetec_green_start) : Context.GetColor(Resource.Color.pridetec_egg_yellow);

            _rewardsMemberImageView.SetImageDrawable(memberImageResource);
            _rewardsMemberImageView.Visibility = (int)type == -1 ? ViewStates.Gone : ViewStates.Visible;
            if (_controlType != RewardLoyaltyControlType.Home)
            {
                _loyaltyRewardsProgressBar.Visibility = (int)type == -1 ? ViewStates.Gone : ViewStates.Visible;
            }
            // A ColorStateList with one empty state set matches every view state, so the tint
            // applies no matter what state the bar is in.
            _loyaltyRewardsProgressBar.ProgressTintList = new ColorStateList(new int[][] { new int[] { } },  new int[] { memberColor });
        }
    }
    
    /// <summary>
    /// Scales a float in the 0–1 range to an integer percentage for ProgressBinding. The cast
    /// truncates, so 0.999f gives 99, not 100.
    /// </summary>
    public class FloatToIntProgressConverter : IValueConverter
    {
        public ConversionResult<object> Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs the bound value to be a boxed float; any other type throws
            // InvalidCastException.
            var input = (float)value;
            return ConversionResult<object>.SetValue((int)(input * 100));
        }

        public ConversionResult<object> ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
