/*
 * Shows a loyalty points summary as a reusable layout control. Construction inflates the control's
 * layout into itself and caches the child views, and Bind links them to the loyalty points view
 * model's texts, progress, rewards button and commands. Depending on whether the points failed to
 * load, either the content container or a retry view is shown, and the retry link reloads them. A
 * loading overlay follows the view model's activity indicator. Hosts can hide the header,
 * description or info button through the Change methods, which use the cached views and so rely on
 * Init having run.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints;
using WelneRo.ZalnoRel.Droid.ValueConverters;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Controls
{
    public class LoyaltyPointsControl : BindableLinearLayout<LoyaltyPointsViewModel>
    {
        /// <summary>
        /// Init runs inside the constructor, so every cached view is set before the host calls the
        /// Change methods or Bind.
        /// </summary>
        public LoyaltyPointsControl(Context context, IAttributeSet attrs) : base(context, attrs) => Init(context);

        ViewGroup HeaderContainerView { get; set; }

        public ImageButton LoyaltyPointsInfoButton { get; set; }

        TextView TitleTextView { get; set; }

        Button MyRewardsButton { get; set; }

        TextView EarnedPoints { get; set; }

        TextView PointsLeftTextView { get; set; }

        ProgressBar LoyaltyPointsProgressBar { get; set; }

        TextView LoyaltyPointsDescription { get; set; }

        ViewGroup LoyaltyContainer { get; set; }

        RetryStateView RetryStateView { get; set; }

        LoadingLayoutView LoadingView { get; set; }

        /// <summary>
        /// Hides the header container and the rewards button together. Gone also releases their
        /// layout space; e.g. true gives Gone for both, and false gives Visible for both.
        /// </summary>
        public void ChangeHeaderVisibility(bool isHideHeader)
        {
            ViewStates isHeaderHiddenState = isHideHeader
                ? ViewStates.Gone
                : ViewStates.Visible;
            HeaderContainerView.Visibility = isHeaderHiddenState;
            MyRewardsButton.Visibility = isHeaderHiddenState;
        }

        public void ChangeDescriptionVisibility(bool hidden)
        {
            ViewStates viewLoyaltyPointsDescriptionStates = hidden
                ? ViewStates.Gone
                : ViewStates.Visible;
            LoyaltyPointsDescription.Visibility = viewLoyaltyPointsDescriptionStates;
        }

        public void ChangeInfoButtonVisibility(bool hidden)
        {
            ViewStates viewInfoButtonStates = hidden
                ? ViewStates.Gone
                : ViewStates.Visible;
            LoyaltyPointsInfoButton.Visibility = viewInfoButtonStates;
        }

        void Init(Context context)
        {
            // The inflater is fetched as a system service from the context that was also given to
            // the base constructor.
            var inflater = (LayoutInflater)context.GetSystemService("layout_inflater");

            // With this control as the root and no attach flag, the layout's children are added
            // directly under this LinearLayout, so the FindViewById calls below can find them.
            inflater.Inflate(
                Resource.Layout.control_loyalty_points,
                this);

            HeaderContainerView = FindViewById<ViewGroup>(Resource.Id.loyaltypoints_header_container);
            TitleTextView = FindViewById<TextView>(Resource.Id.loyaltypoints_header_loyaltypointstitle_text_view);
            MyRewardsButton = FindViewById<Button>(Resource.Id.rewards_btn_MyRewards);
            EarnedPoints = FindViewById<TextView>(Resource.Id.loyaltypoints_header_esrnedpoints_text_view);
            PointsLeftTextView = FindViewById<TextView>(Resource.Id.loyaltypoints_header_subtitle_text_view);
            LoyaltyPointsProgressBar = FindViewById<ProgressBar>(Resource.Id.loyaltypoints_content_progessbar);
            LoyaltyPointsInfoButton = FindViewById<ImageButton>(Resource.Id.loyaltypoints_header_info_button);
            LoyaltyPointsDescription = FindViewById<TextView>(Resource.Id.loyaltypoints_content_description_text_view);
            LoyaltyContainer = FindViewById<ViewGroup>(Resource.Id.loyaltypoints_container_view);

            var loadingView = FindViewById<ViewGroup>(Resource.Id.loading_view);
            // The raw loading group is wrapped so that the IsLoadingBinding at the end of Bind can
            // drive it.
            LoadingView = new LoadingLayoutView(loadingView);
            var loadingBackground = loadingView.FindViewById<ViewGroup>(Resource.Id.loading_indicator_overlay);
            // The overlay is made transparent so it does not paint its own background over the
            // views beneath it.
            loadingBackground.SetBackgroundColor(Color.Transparent);

            RetryStateView = FindViewById<RetryStateView>(Resource.Id.retry_state_view);
        }

        public override void Bind(BindingSet<LoyaltyPointsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(EarnedPoints)
                .For(v => v.TextBinding())
                .To(vm => vm.LoyaltyPointsEarnedPointsText);

            bindingSet.Bind(PointsLeftTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.LoyaltyPointsText);

            bindingSet.Bind(LoyaltyPointsDescription)
                .For(v => v.TextBinding())
                .To(vm => vm.LoyaltyPointsDescription);

            // The view model gives a float fraction, and the converter scales and truncates it to
            // an int percent for the bar, e.g. 0.75 becomes 75.
            bindingSet.Bind(LoyaltyPointsProgressBar)
                .For(v => v.ProgressBinding())
                .To(vm => vm.LoyaltyPointsProgress)
                .WithConversion<FloatToPercentValueConveter>();

            bindingSet.Bind(MyRewardsButton)
                .For(v => v.TextBinding())
                .To(vm => vm.MyRewardsButtonTitle);

            bindingSet.Bind(MyRewardsButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.MyRewardsCommand);

            // The container and the retry view both bind to the same unloaded flag. The container
            // goes through an inverting converter and the retry view through a Visible/Gone one,
            // so a true flag shows the retry view instead of the content.
            bindingSet.Bind(LoyaltyContainer)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsLoyaltyPointUnloaded)
                .WithConversion<InvertVisibleInvisibleValueConverter>();

            bindingSet.Bind(RetryStateView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsLoyaltyPointUnloaded)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();

            // Only the retry view's link text, not the whole retry view, takes the tap that runs
            // the refresh command.
            bindingSet.Bind(RetryStateView.RetryLinkTextView)
                .For(v => v.ClickBinding())
                .To(vm => vm.RefreshLoyaltyPointsCommand);

            // This binds to a nested path, so the loading state comes from the view model's
            // activity indicator sub-model.
            bindingSet.Bind(LoadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
        }
    }
}
