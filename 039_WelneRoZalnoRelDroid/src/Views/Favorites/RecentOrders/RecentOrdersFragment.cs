/*
 * Shows the recent-orders screen as a grouped list, plus loading, empty, guest and error
 * containers. OnCreateView inflates the layout, creates the adapter over the view model and the
 * recycler, and fills the fixed texts of the state containers. Bind then ties each container's
 * visibility to a view-model flag and its button to a command, using the fields assigned in
 * OnCreateView. OnResume runs the refresh command each time the screen resumes. The error
 * container's retry button runs the same refresh command.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Application.Domain;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders;
using AndroidX.RecyclerView.Widget;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders
{
	public class RecentOrdersFragment : BindableFragmentBase<RecentOrdersViewModel>
	{
		RecentOrdersRecyclerAdapter _recentOrdersAdapter;
		RecyclerView _recentOrdersRecyclerView;

		private LoadingLayoutView _loadingView;
		private EmptyStateScrollableView _emptyStateContainer;
		private EmptyStateScrollableView _guestInfoContainer;
		private ErrorStateScrollableView _errorStateContainer;
		
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.view_recentOrders, container, false);

			this._recentOrdersRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recentOrdersRecyclerView);
			// The adapter needs both the view model and the recycler it serves, so it is created
			// only after the recycler view has been found.
			this._recentOrdersAdapter = new RecentOrdersRecyclerAdapter(ViewModel, this._recentOrdersRecyclerView);
			this._recentOrdersRecyclerView.SetAdapter(this._recentOrdersAdapter);
			// A LinearLayoutManager lays the grouped rows out as a single scrolling list, using
			// the hosting activity as its context.
			this._recentOrdersRecyclerView.SetLayoutManager(new LinearLayoutManager(this.Activity));

			var loadingLayout = view.FindViewById<FrameLayout>(Resource.Id.loadingContainer);
			// The loading indicator is a wrapper around the frame layout, not a view found by id,
			// and its visibility is later bound to ActivityIndicatorViewModel.IsLoading.
			this._loadingView = new LoadingLayoutView(loadingLayout);
			this._emptyStateContainer = view.FindViewById<EmptyStateScrollableView>(Resource.Id.emptyStateContainer);
			
			// The empty-state texts are fixed resource strings, so they are set once here instead
			// of being bound.
			this._emptyStateContainer.EmptyStateView.TitleTextView.Text = Common.Resources.Strings.RecentOrders_NoRecents_Header;
			this._emptyStateContainer.EmptyStateView.DetailsTextView.Text = Common.Resources.Strings.RecentOrders_NoRecents_Description;
			this._emptyStateContainer.EmptyStateButton.Text = Common.Resources.Strings.RecentOrders_ExploreMenuButton;
			
			this._guestInfoContainer = view.FindViewById<EmptyStateScrollableView>(Resource.Id.guestStateContainer);
			// Only a title and a button label are set for the guest container; its details text is
			// left as the layout defines it.
			this._guestInfoContainer.EmptyStateView.TitleTextView.Text = Common.Resources.Strings.RecentOrders_Join_Guest_Title;
			this._guestInfoContainer.EmptyStateButton.Text = Common.Resources.Strings.RecentOrders_Join_Guest_Button;

			this._errorStateContainer = view.FindViewById<ErrorStateScrollableView>(Resource.Id.errorStateContainer);

			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			// The null-conditional call skips the refresh when no view model is attached yet;
			// otherwise the list reloads every time the fragment resumes, not only on first
			// display.
			ViewModel?.RefreshRecentOrdersCommand.Execute();
		}

		public override void Bind(BindingSet<RecentOrdersViewModel> bindingSet)
		{
			base.Bind(bindingSet);

			bindingSet.Bind(this._loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);

			bindingSet.Bind(this._emptyStateContainer.EmptyStateButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToMenuCommand);

			// The adapter's grouped items follow the RecentOrders collection, so the rows change
			// whenever the view model updates it.
			bindingSet.Bind(this._recentOrdersAdapter).For(v => v.GroupedItemsBinding()).To(vm => vm.RecentOrders);

			// The list uses an inverted converter and is hidden while IsNotValid is true; each
			// state container below is shown only while its own flag is true.
			bindingSet.Bind(this._recentOrdersRecyclerView).For(v => v.VisibilityBinding()).To(vm => vm.IsNotValid).WithConversion<InvertVisibleGoneValueConverter>();
			bindingSet.Bind(this._emptyStateContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsEmptyState).WithConversion<VisibleGoneValueConverter>();
			bindingSet.Bind(this._guestInfoContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();
			bindingSet.Bind(this._guestInfoContainer.EmptyStateButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToWelcomeCommand);
			
			bindingSet.Bind(this._errorStateContainer).For(v => v.VisibilityBinding()).To(vm => vm.IsErrorState).WithConversion<VisibleGoneValueConverter>();
			bindingSet.Bind(this._errorStateContainer.EmptyStateButton).For(v => v.ClickBinding()).To(vm => vm.RefreshRecentOrdersCommand);
		}

		protected override void AdjustAppBar()
		{
			// The same activity is checked twice: the first block hides the action bar and the
			// second then calls ShowActionBarOverContent(true).
			if (Activity is IActivityWithActionBar actionBarView)
			{
				actionBarView.HideActionBar();
			}

			if (Activity is IActivityWithActionBar actionBarView1)
			{
				actionBarView1.ShowActionBarOverContent(true);
			}
		}
	}
}
