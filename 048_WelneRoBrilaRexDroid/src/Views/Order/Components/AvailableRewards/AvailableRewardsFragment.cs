/*
 * Fragment that shows the order's available rewards. OnCreateView inflates the layout, with a
 * theme when one is found. OnViewCreated finds the list, the empty-state text, the My Rewards
 * button and the loading indicator, and wires the list to its adapter. Bind connects these views
 * to AvailableRewardsViewModel, which decides between the list and the empty state and hides the
 * whole section for guests.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards;

namespace WelneRo.BrilaRex.Droid.Views.Order.Components.AvailableRewards
{
    /// <summary>
    /// Rewards section of the order review screen, supplied to it through
    /// RewardsSectionOrderReviewFactory.
    /// </summary>
    [Theme(Desired = "Order")]
    public class AvailableRewardsFragment : BindableFragmentBase<AvailableRewardsViewModel>
    {
        /// <summary>
        /// Set in OnViewCreated and read by Bind, so they are null until the view exists.
        /// </summary>
        private RecyclerView AvailableRewardsRecyclerView { get; set; }
        private AvailableRewardsAdapter AvailableRewardsAdapter { get; set; }
        private TextView EmptyStateTextView { get; set; }
        private Button MyRewardsButton { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Takes no arguments; the fragment gets everything from its view model.
        /// </summary>
        public static AvailableRewardsFragment NewInstance()
        {
            return new AvailableRewardsFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // TryGetTheme is given this fragment, which carries the Order theme attribute. When a
            // theme is found, the layout is inflated with it; otherwise it is inflated with the
            // context's default theme.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                return inflater.Inflate(Resource.Layout.fragment_available_rewards, container, false, theme);
            }

            return inflater.Inflate(Resource.Layout.fragment_available_rewards, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            AvailableRewardsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.available_rewards_list);
            // ItemsContext passes this fragment's view model to every row holder, which matches
            // the first type argument of AvailableRewardItemViewHolder.
            AvailableRewardsAdapter = new AvailableRewardsAdapter(AvailableRewardsRecyclerView)
            {
                ItemsContext = ViewModel
            };
            AvailableRewardsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            AvailableRewardsRecyclerView.SetAdapter(AvailableRewardsAdapter);

            EmptyStateTextView = view.FindViewById<TextView>(Resource.Id.available_rewards_empty_state_text_view);
            MyRewardsButton = view.FindViewById<Button>(Resource.Id.available_rewards_my_rewards_button);

            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.available_rewards_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        /// <summary>
        /// Relies on the views found in OnViewCreated.
        /// </summary>
        public override void Bind(BindingSet<AvailableRewardsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(AvailableRewardsAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.AvailableRewards);

            // The list and the empty-state text never show together.
            bindingSet.Bind(AvailableRewardsRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.EmptyStateViewModel)
                .WithConversion<InvertedVisibleGoneValueConverter>();

            // Reads through EmptyStateViewModel, so the text depends on the same object that
            // drives both visibility bindings.
            bindingSet.Bind(EmptyStateTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.EmptyStateViewModel.Description);

            // Same source as the list's visibility binding but with the opposite converter. Change
            // the two bindings together, or both views can show or hide at the same time.
            bindingSet.Bind(EmptyStateTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.EmptyStateViewModel)
                .WithConversion<VisibleGoneValueConverter>();

            // The button has no visibility binding of its own, so it shows in both the list state
            // and the empty state.
            bindingSet.Bind(MyRewardsButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.DisplayRewardsCommand);

            // The holder's state comes entirely from the bound ActivityIndicatorViewModel.
            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            // Guests get no rewards section at all.
            bindingSet.Bind(View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<InvertedVisibleGoneValueConverter>();
        }
    }
}
