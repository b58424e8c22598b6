/*
 * Fragment showing the rewards history list. OnCreateView inflates the layout, wraps the loader,
 * builds the adapter from ViewModel and attaches it with a linear layout manager, then sets the
 * fixed empty-state texts. Bind links the adapter's items, the loader, the empty-state container
 * and its button to RewardsHistoryViewModel. Bind reads the fields set in OnCreateView, so it
 * relies on that method having run first.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsHistory;

namespace WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsHistory
{
    public class RewardsHistoryFragment : BindableFragmentBase<RewardsHistoryViewModel>
    {
        private LoadingLayoutView _loadingView;
        private RecyclerView _rewardsHistoryRecyclerView;
        private RewardsHistoryAdapter _rewardsHistoryAdapter;

        private View _emptyStateContainer;
        private Button _emptyStateButton;

        /// <summary>
        /// Creates the fragment without arguments; no Bundle is set.
        /// </summary>
        public static RewardsHistoryFragment NewInstance()
        {
            RewardsHistoryFragment fragment = new RewardsHistoryFragment();

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.rewards_history_fragment_layout, container, false);

            View loaderView = view.FindViewById(Resource.Id.rewards_history_loader_view);
            _loadingView = new LoadingLayoutView(loaderView);

            _rewardsHistoryRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.rewards_history_recycler_view);
            // ViewModel must already be available at this point, because the adapter keeps it as
            // its items context.
            _rewardsHistoryAdapter = new RewardsHistoryAdapter(ViewModel, _rewardsHistoryRecyclerView);
            // LinearLayoutManager given only a context lays rows out vertically.
            _rewardsHistoryRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _rewardsHistoryRecyclerView.SetAdapter(_rewardsHistoryAdapter);

            _emptyStateContainer = view.FindViewById(Resource.Id.empty_state_container);
            _emptyStateButton = view.FindViewById<Button>(Resource.Id.empty_state_button);

            var emptyStateView = view.FindViewById<EmptyStateView>(Resource.Id.empty_state_view);
            emptyStateView.TitleTextView.Text = Strings.RewardsHistory_EmptyState_Title;
            emptyStateView.DetailsTextView.Text = Strings.RewardsHistory_EmptyState_Description;

            return view;
        }

        public override void Bind(BindingSet<RewardsHistoryViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_rewardsHistoryAdapter).For(v => v.ItemsBinding())
                .To(vm => vm.Items);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            // The empty state is visible only while IsEmpty is true. Otherwise it is gone, leaving
            // the list area to the RecyclerView.
            bindingSet.Bind(_emptyStateContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsEmpty).WithConversion(new VisibleGoneValueConverter());
            // The empty-state button runs NavigateToMenuCommand, giving an empty history a way out
            // to the menu.
            bindingSet.Bind(_emptyStateButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToMenuCommand);
        }
    }
}
