/*
 * Displays the rewards history list for RewardsHistoryViewModel, along with an empty-state panel
 * and an activity indicator. OnCreate applies an optional theme, inflates the layout, finds the
 * views, and builds the list adapter and the view holders. Bind then connects the toolbar, the
 * indicator, the list items and the empty state to the view model. Bind uses the adapter and
 * holders that OnCreate assigns, so it relies on OnCreate having run first.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using FlexiMvvm;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory
{
    [Theme(Desired = "RewardsHistory")]
    [Activity]
    public class RewardsHistoryActivity : BindableAppCompatActivityBase<RewardsHistoryViewModel>
    {
        /// <summary>
        /// Cache for TitleTextView; it stays null until the property is first read.
        /// </summary>
        private TextView _titleTextView;

        private TextView TitleTextView
        {
            // The first read searches the inflated hierarchy and keeps the result, so later reads
            // skip the lookup; the property name is passed to NotNull for its null check.
            get => _titleTextView ??= FindViewById<TextView>(Resource.Id.rewards_history_title_textview)
              .NotNull(nameof(TitleTextView));
        }

        private RecyclerView RewardsHistoryEventsRecyclerView { get; set; }

        private RewardsHistoryEventsAdapter RewardsHistoryEventsAdapter { get; set; }

        public ScrollableAlternativeScreenStateComponent RewardsHistoryEmptyStateView { get; private set; }
        
        public ScrollableAlternativeScreenStateComponentViewHolder RewardsHistoryEmptyStateViewHolder { get; private set; }
        
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A theme id is applied only when ThemeManager supplies one; otherwise the activity
            // keeps the theme from its Theme attribute. It is set before SetContentView because
            // Android resolves theme attributes when the layout is inflated.
            if (ThemeManager.TryGetTheme(this, out int theme))
            {
                SetTheme(theme);
            }

            // Every FindViewById below, including the lazy TitleTextView read on the next lines,
            // depends on this layout being set first.
            SetContentView(Resource.Layout.rewards_history);

            this.AdjustToolbar(Resource.Id.rewards_history_toolbar, true);

            TitleTextView.Text = Strings.RewardsHistory_Title;

            RewardsHistoryEventsRecyclerView = FindViewById<RecyclerView>(Resource.Id.rewards_history_events_recyclerview);

            // The adapter receives the RecyclerView it serves, and is then attached to it along
            // with a LinearLayoutManager, which gives a vertical list by default.
            RewardsHistoryEventsAdapter = new RewardsHistoryEventsAdapter(RewardsHistoryEventsRecyclerView);
            RewardsHistoryEventsRecyclerView.SetAdapter(RewardsHistoryEventsAdapter);
            RewardsHistoryEventsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            // The empty-state component is kept in two forms: its holder receives
            // EmptyStateViewModel, and the component itself receives the visibility binding.
            RewardsHistoryEmptyStateView = FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id.rewards_history_alternative_screen_state_component);
            RewardsHistoryEmptyStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(RewardsHistoryEmptyStateView);

            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(FindViewById<ActivityIndicatorView>(Resource.Id.rewards_history_activity_indicator_view));
        }

        public override void Bind(BindingSet<RewardsHistoryViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Selecting the toolbar's home (up) item runs BackCommand instead of any default back
            // handling.
            bindingSet.Bind(this)
                      .For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                      .To(vm => vm.BackCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.ActivityIndicatorViewModel);

            // The adapter's items are untyped (object), so each row's layout is chosen per item by
            // RewardsHistoryEventsAdapter.OnGetItemViewType.
            bindingSet.Bind(RewardsHistoryEventsAdapter)
                      .For(v => v.ItemsBinding<object>())
                      .To<FlexiMvvm.Collections.ObservableCollection<RewardsHistoryEventItemViewModel>>(vm => vm.RewardEventItems);

            bindingSet.Bind(RewardsHistoryEmptyStateViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.EmptyStateViewModel);

            // The panel's visibility follows IsRewardEventsItemsEmpty through
            // VisibleGoneValueConverter, so the panel is switched as that flag changes rather than
            // by inspecting the collection here.
            bindingSet.Bind(RewardsHistoryEmptyStateView)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsRewardEventsItemsEmpty)
                      .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
