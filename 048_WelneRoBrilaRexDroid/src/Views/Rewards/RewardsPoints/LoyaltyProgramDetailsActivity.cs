/*
 * Shows the loyalty program details screen. OnCreate inflates the layout, finds the toolbar,
 * activity indicator, terms button, points list and three text views, and stores them in
 * properties. Bind then connects each of them to a member of LoyaltyProgramDetailsViewModel, so it
 * depends on OnCreate having assigned them first. The points list is filled by a
 * LoyaltyProgramDetailsAdapter from the view model's RewardPointsItems. Both the toolbar up button
 * and the system back button go to the view model's NavigateBackCommand instead of closing the
 * screen directly.
 */
using Android.App;
using Android.OS;
using Android.Widget;

using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;

using FlexiMvvm.Bindings;

using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    /// <summary>
    /// Represents the Loyalty Program Details screen.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar")]
    public class LoyaltyProgramDetailsActivity : BindableAppCompatActivityBase<LoyaltyProgramDetailsViewModel>
    {
        /// <summary>
        /// Kept as a field because OnCreate adjusts its Toolbar and Bind later binds its
        /// ToolbarTitleTextView to the view model's Title.
        /// </summary>
        private CustomAppBarLayout _customAppBarLayout;

        /// <summary>
        /// Wraps the activity indicator view so the whole ActivityIndicatorViewModel can be bound
        /// to it in one binding.
        /// </summary>
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        private LoyaltyProgramDetailsAdapter LoyaltyProgramDetailsAdapter { get; set; }
        
        /// <summary>
        /// Gets the recycler view that shows the Loyalty Program Points.
        /// </summary>
        /// <value>The Loyalty Program Points recycler view.</value>
        public RecyclerView PointsRecyclerView { get; private set; }

        /// <summary>
        /// Gets the "terms and coditions" button.
        /// </summary>
        /// <value>The "terms and conditions" button.</value>
        private Button TermsAndConditionsButton { get; set; }

        private TextView PointsConversionDescription { get; set; }

        /// <summary>
        /// Bound to AvailabilityDescription; its layout id uses the word availability rather than
        /// expire.
        /// </summary>
        private TextView PointsExpireDescription { get; set; }

        private TextView PointsConversion { get; set; }

        /// <inheritdoc />
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must run before every FindViewById below, since they search the content view and
            // return null until it is inflated.
            SetContentView(Resource.Layout.layout_loyalty_program_details);

            _customAppBarLayout = FindViewById<CustomAppBarLayout>(Resource.Id.layout_custom_app_bar_layout);
            this.AdjustToolbar(_customAppBarLayout.Toolbar);

            var activityIndicator = FindViewById<ActivityIndicatorView>(Resource.Id.layout_activity_indicator);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicator);

            TermsAndConditionsButton = FindViewById<Button>(Resource.Id.button_all_rewards_terms_and_conditions);

            PointsRecyclerView = FindViewById<RecyclerView>(Resource.Id.recycler_view_loyalty_program_details_points);
            // The adapter is given the RecyclerView it serves and then attached to it. No
            // ItemsContext is set here, and the item holder declares object as its context type.
            this.LoyaltyProgramDetailsAdapter = new LoyaltyProgramDetailsAdapter(PointsRecyclerView);
            PointsRecyclerView.SetAdapter(this.LoyaltyProgramDetailsAdapter);
            // A LinearLayoutManager created with only a context lays the rows out vertically.
            PointsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            PointsConversionDescription = FindViewById<TextView>(Resource.Id.text_view_points_conversion_description);
            PointsExpireDescription = FindViewById<TextView>(Resource.Id.text_view_points_availability_description);
            PointsConversion = FindViewById<TextView>(Resource.Id.text_view_points_conversion);
        }

        /// <inheritdoc />
        public override void Bind(BindingSet<LoyaltyProgramDetailsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each target bound below is a property assigned in OnCreate, so those views must
            // already be found when Bind runs.
            bindingSet
                .Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet
                .Bind(TermsAndConditionsButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ShowTermsAndConditionsCommand);

            // Feeds RewardPointsItems to the adapter, which shows every item with a
            // LoyaltyProgramDetailsViewHolder.
            bindingSet
                .Bind(this.LoyaltyProgramDetailsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.RewardPointsItems);

            bindingSet
                .Bind(_customAppBarLayout.ToolbarTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet
                .Bind(PointsConversionDescription)
                .For(v => v.TextBinding())
                .To(vm => vm.ConversionDescription);

            bindingSet
                .Bind(PointsExpireDescription)
                .For(v => v.TextBinding())
                .To(vm => vm.AvailabilityDescription);

            bindingSet
                .Bind(PointsConversion)
                .For(v => v.TextBinding())
                .To(vm => vm.ConversionRate);
        }

        /// <inheritdoc />
        public override bool OnSupportNavigateUp()
        {
            // The null-conditional call skips navigation when no command is set. Returning true
            // tells the support library that the up action has been handled.
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }

        /// <inheritdoc />
        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so the activity is not finished here and leaving
            // the screen is left to NavigateBackCommand; if the command is null, the press has no
            // effect.
            ViewModel.NavigateBackCommand?.Execute();
        }
    }
}
