/*
 * Shows a loyalty program's details screen and ties its views to a LoyaltyProgramDetailsViewModel.
 * OnCreate applies an optional theme, inflates the layout, looks up the views and wires the guest
 * rewards list to its adapter. Bind then connects those views to view model texts, commands and
 * visibility flags. Bind uses the references that OnCreate stores, so OnCreate must run first. The
 * IsGuest flag switches between the guest-only and member-only parts of the screen.
 */
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards.LoyaltyProgramDetails;

namespace WelneRo.Mitenex.Droid.Views.Rewards.LoyaltyProgramDetails
{
    [Activity]
    public class LoyaltyProgramDetailsActivity : BindableAppCompatActivityBase<LoyaltyProgramDetailsViewModel>
    {
        private TextView _titleTextView;
        /// <summary>
        /// The title view is looked up on first access and cached, so it is not assigned in
        /// OnCreate. It needs only the content view to be set before it is read.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.TitleTextView).NotNull("TitleTextView"));
        private LoyaltyProgramDetailsGuestAdapter LoyaltyProgramDetailsGuestAdapter { get; set; }
        public RecyclerView GuestRewardsRecyclerView { get; private set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        private TextView PointsConversionTextView { get; set; }
        private TextView PointsConversionThresholdTextView { get; set; }
        private TextView FooterTitleTextView { get; set; }
        private Button ReferFriendButton { get; set; }
        private Button TermsAndConditionsButton { get; set; }
        private Button OrderButton { get; set; }
        private Button GetStartedLinkButton { get; set; }
        private LinearLayout GuestRewardsContainer { get; set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // SetTheme comes before SetContentView so the inflated layout uses the chosen theme.
            // If no theme is found, the activity keeps its declared theme.
            if (ThemeManager.TryGetTheme(this, out var themeResourceId))
            {
                SetTheme(themeResourceId);
            }

            // Each FindViewById below searches this layout, so it must be inflated first.
            SetContentView(Resource.Layout.activity_loyalty_program_details);

            this.AdjustToolbar(Resource.Id.ToolbarLayout);

            GuestRewardsRecyclerView = FindViewById<RecyclerView>(Resource.Id.GuestRewardsRecyclerView);
            // The adapter receives the RecyclerView it serves, and the list gets a vertical
            // LinearLayoutManager. Its rows are not filled here; they come later from the
            // GuestRewardsList binding in Bind.
            LoyaltyProgramDetailsGuestAdapter = new LoyaltyProgramDetailsGuestAdapter(GuestRewardsRecyclerView);
            GuestRewardsRecyclerView.SetAdapter(LoyaltyProgramDetailsGuestAdapter);
            GuestRewardsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            PointsConversionTextView = FindViewById<TextView>(Resource.Id.PointsConversionTextView);
            PointsConversionThresholdTextView = FindViewById<TextView>(Resource.Id.PointsConversionThresholdTextView);
            FooterTitleTextView = FindViewById<TextView>(Resource.Id.FooterTitleTextView);
            ReferFriendButton = FindViewById<Button>(Resource.Id.ReferFriendButton);
            TermsAndConditionsButton = FindViewById<Button>(Resource.Id.TermsAndConditionsButton);
            OrderButton = FindViewById<Button>(Resource.Id.OrderButton);
            GetStartedLinkButton = FindViewById<Button>(Resource.Id.GetStartedLinkButton);
            GuestRewardsContainer = FindViewById<LinearLayout>(Resource.Id.GuestRewardsContainer);

            // The indicator view is wrapped in a holder so that Bind can hand it the
            // ActivityIndicatorViewModel as one target.
            ActivityIndicatorView activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.ActivityIndicatorView);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        /// <summary>
        /// The base bindings are applied before this screen adds its own text, command and
        /// visibility bindings.
        /// </summary>
        public override void Bind(BindingSet<LoyaltyProgramDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // Tapping the toolbar's Home (up) item runs NavigateBackCommand instead of a click
            // handler on a view.
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
            bindingSet.Bind(LoyaltyProgramDetailsGuestAdapter).For(v => v.ItemsBinding()).To(vm => vm.GuestRewardsList);

            bindingSet.Bind(PointsConversionTextView).For(v => v.TextBinding()).To(vm => vm.CurrencyExchangeRateText);
            bindingSet.Bind(PointsConversionThresholdTextView).For(v => v.TextBinding()).To(vm => vm.PointsConversionThreshold);
            bindingSet.Bind(FooterTitleTextView).For(v => v.TextBinding()).To(vm => vm.FooterTitle);

            bindingSet.Bind(ReferFriendButton).For(v => v.ClickBinding()).To(vm => vm.ReferFriendCommand);
            // The inverted converter shows Refer a Friend only when IsGuest is false. When IsGuest
            // is true the button is Gone and takes no layout space.
            bindingSet.Bind(ReferFriendButton).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<FlexiMvvm.ValueConverters.InvertedVisibleGoneValueConverter>();
            bindingSet.Bind(TermsAndConditionsButton).For(v => v.ClickBinding()).To(vm => vm.ShowTermsAndConditionsCommand);

            bindingSet.Bind(OrderButton).For(v => v.ClickBinding()).To(vm => vm.ExploreMenuCommand);
            bindingSet.Bind(GetStartedLinkButton).For(v => v.ClickBinding()).To(vm => vm.GetStartedCommand);
            // The Get Started link appears only for guests and is Gone otherwise. It is the
            // reverse of the Refer a Friend rule.
            bindingSet.Bind(GetStartedLinkButton).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();

            // The guest rewards section follows the same IsGuest rule as the Get Started link, so
            // both appear and disappear together.
            bindingSet.Bind(GuestRewardsContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();
        }
    }
}
