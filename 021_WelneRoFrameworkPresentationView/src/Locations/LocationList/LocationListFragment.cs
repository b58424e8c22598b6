/*
 * Shows the location list screen: a search bar, a grouped RecyclerView of locations and an
 * activity indicator, all driven by LocationListViewModel. OnCreateView inflates the layout, finds
 * the views, builds the adapter and stores them in properties. Bind reads those properties, so
 * they must be set before it runs. The fragment instance is retained across configuration changes,
 * and OnDestroyView clears the held root view. Pressing the keyboard's search action hides the
 * keyboard and runs SearchCommand.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    using System;
    using Utils;
    using AndroidX.AppCompat.App;
    using AndroidX.RecyclerView.Widget;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Collections;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ValueConverters;
    using FlexiMvvm.Views;
    using WelneRo.Framework.Views;
    using WelneRo.Framework.Presentation.Views.CustomEditText;
    using WelneRo.Framework.Presentation.Views.SearchBar;
    using WelneRo.Framework.Presentation.Views.LocationInfo;
    using WelneRo.Framework.Presentation.Views.EmptyState;
    using WelneRo.Framework.Theme;
    using Resource = WelneRo.Framework.Presentation.Resource;

    [Theme(Desired = LocationListTheme.Name)]
    public class LocationListFragment : BindableFragmentBase<LocationListViewModel>
    {
        private View rootView;
        /// <summary>
        /// Null until the first OnCreateView runs, and again after OnDestroyView.
        /// </summary>
        private View? RootView
        {
            get => rootView;
            set => rootView = value; 
        }
        private LocationListAdapter LocationsAdapter { get; set; }
        private RecyclerView LocationsRecyclerView { get; set; }
        private SearchBarView SearchBarView { get; set; }
        private ClearableEditText SearchBarEditText { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// RetainInstance keeps this instance and its fields alive when the activity is recreated.
        /// </summary>
        public static LocationListFragment NewInstance() => new LocationListFragment { RetainInstance = true };

        public override View OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            // A view that is still held is returned as is. OnDestroyView releases it, so after a
            // configuration change a fresh view is inflated for the new activity.
            if (savedInstanceState != null && RetainInstance && RootView != null)
            {
                return RootView;
            }

            // attachToRoot is false because the fragment framework adds the returned view to the
            // container.
            RootView = inflater.Inflate(Resource.Layout.fragment_location_list, container, attachToRoot: false);

            LocationsRecyclerView = RootView.FindViewById<RecyclerView>(Resource.Id.location_list_locations_recycler_view);
            SearchBarView = RootView.FindViewById<SearchBarView>(Resource.Id.location_list_search_bar_view);
            SearchBarEditText = SearchBarView.SearchEditText;

            // The view model becomes the adapter's ItemsContext, which lets rows reach its
            // commands.
            LocationsAdapter = new LocationListAdapter(ViewModel, LocationsRecyclerView);
            LocationsRecyclerView.SetAdapter(LocationsAdapter);
            // With default settings a LinearLayoutManager stacks the rows vertically.
            LocationsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            // A weak subscription, so the handler reference does not keep this fragment alive
            // through the edit text.
            SearchBarEditText.EditText.EditorActionWeakSubscribe(SearchActionEventHandler);
            var activityIndicatorView = RootView.FindViewById<ActivityIndicatorView>(Resource.Id.location_list_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            return RootView;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            RootView = null;
        }

        public override void Bind(BindingSet<LocationListViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Both the grouped sections and their items come from Locations.
            bindingSet
                .Bind(LocationsAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(vm => vm.Locations);

            bindingSet
                .Bind(LocationsAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectLocationCommand);

            bindingSet
                .Bind(SearchBarEditText.EditText)
                .For(v => v.HintBinding())
                .To(vm => vm.SearchPlaceholderText);

            // TwoWay means typing updates SearchQuery, and changes to SearchQuery rewrite the
            // text.
            bindingSet
                .Bind(SearchBarEditText.EditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.SearchQuery)
                .TwoWay();
            
            // InvertValueConverter maps IsBusy true to enabled false, so searching is locked while
            // work runs.
            bindingSet
                .Bind(SearchBarEditText)
                .For(v => v.EnabledBinding())
                .To(vm => vm.IsBusy)
                .WithConversion<InvertValueConverter>();
            
            bindingSet
                .Bind(SearchBarView.ClearTextImageButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ResetSearchCommand);

            // The clear button uses the same inverted IsBusy, so a reset cannot start while busy.
            bindingSet
                .Bind(SearchBarView.ClearTextImageButton)
                .For(v => v.EnabledBinding())
                .To(vm => vm.IsBusy)
                .WithConversion<InvertValueConverter>();
                
            bindingSet
                .Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

        }

        void SearchActionEventHandler(object sender, TextView.EditorActionEventArgs e)
        {
            // Only the Search IME action is handled, and other actions such as Done are ignored.
            // The keyboard is hidden before the command runs.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
            {
                KeyboardHelper.HideKeyboard(Activity);
                ViewModel.SearchCommand.Execute();
            }
        }

        void ActivateSearchStateEventHandler(object? sender, EventArgs e)
        {
            KeyboardHelper.ShowKeyboard(Activity);
        }

        void DeactivateSearchStateEventHandler(object? sender, EventArgs e)
        {
            KeyboardHelper.HideKeyboard(Activity);
        }
    }
}
