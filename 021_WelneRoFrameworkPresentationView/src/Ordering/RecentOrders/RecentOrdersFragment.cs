/*
 * Shows the user's recent orders as a grouped list, with a loading indicator and two alternative
 * screens: one for an empty history and one for guests. OnCreateView inflates the layout and finds
 * each view. Each view that needs it gets a holder, and the adapter's context is the view model.
 * Bind gives each holder its sub-view-model and drives visibility from view-model flags. The list,
 * empty screen and guest screen each have their own flag, so which ones show depends only on the
 * view model.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    public class RecentOrdersFragment : BindableFragmentBase<RecentOrdersViewModel>
    {
        private RecyclerView RecentOrdersRecyclerView { get; set; }

        private RecentOrdersAdapter RecentOrdersAdapter { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        private ScrollableAlternativeScreenStateComponent EmptyStateView { get; set; }

        /// <summary>
        /// Public so code outside the fragment can reach the empty-state holder.
        /// </summary>
        public ScrollableAlternativeScreenStateComponentViewHolder EmptyStateViewHolder { get; private set; }

        private ScrollableAlternativeScreenStateComponent GuestStateView { get; set; }

        public ScrollableAlternativeScreenStateComponentViewHolder GuestStateViewHolder { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;
            // Uses a theme found for this fragment when there is one. Otherwise the layout takes
            // its theme from the inflater.
            if (ThemeManager.TryGetTheme(this, out int themeResource))
            {
                view = inflater.Inflate(Resource.Layout.fragment_recent_orders, container, false, themeResource);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.fragment_recent_orders, container, false);
            }

            RecentOrdersRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recent_orders_recycler_view);
            // The adapter's items context is ViewModel as it is when the view is created.
            RecentOrdersAdapter = new RecentOrdersAdapter(RecentOrdersRecyclerView)
            {
                ItemsContext = ViewModel
            };
            RecentOrdersRecyclerView.SetAdapter(RecentOrdersAdapter);
            RecentOrdersRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            var activityIndicator = view.FindViewById<ActivityIndicatorView>(Resource.Id.recent_orders_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicator);

            EmptyStateView = view.FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id.recent_orders_empty_scrollable_alternative_screen_state_component);
            EmptyStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(EmptyStateView);

            GuestStateView = view.FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id.recent_orders_guest_scrollable_alternative_screen_state_component);
            GuestStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(GuestStateView);

            return view;
        }

        public override void Bind(BindingSet<RecentOrdersViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Grouped binding: RecentOrders supplies orders in groups, not as a flat list.
            bindingSet.Bind(RecentOrdersAdapter)
                .For(adapter => adapter.GroupedItemsBinding()).To(viewModel => viewModel.RecentOrders);

            // The indicator gets no visibility binding here. Its own view model drives what it
            // shows.
            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(viewHolder => viewHolder.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(EmptyStateViewHolder)
                .For(viewHolder => viewHolder.SetViewModelBinding()).To(vm => vm.EmptyState);

            // The list is Visible only while IsRecentOrdersAvailable is true, and Gone otherwise,
            // so it takes up no space.
            bindingSet.Bind(RecentOrdersRecyclerView)
                .For(v => v.VisibilityBinding()).To(vm => vm.IsRecentOrdersAvailable).WithConversion<VisibleGoneValueConverter>();

            // The empty-history screen's content comes from EmptyState. Its visibility comes from
            // IsHistoryEmpty.
            bindingSet.Bind(EmptyStateView)
                .For(v => v.VisibilityBinding()).To(vm => vm.IsHistoryEmpty).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(GuestStateViewHolder)
                .For(viewHolder => viewHolder.SetViewModelBinding()).To(vm => vm.GuestState);

            // The guest screen is shown only while IsGuest is true. Its content is bound just
            // above from GuestState.
            bindingSet.Bind(GuestStateView)
                .For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();
        }
    }
}
