/*
 * Drives the store list screen: a search bar, a grouped list of stores, a loading overlay, and
 * buttons for going back and switching map mode. OnCreateView inflates the layout, looks up the
 * themed resource id, builds a StoreInfoRecyclerAdapter with the view model as its items context,
 * and subscribes to editor and search-mode events. Bind then connects these views to
 * LocationsViewModel and relies on the fields that OnCreateView assigned. While the view model
 * reports loading, the back button, the search field and the cancel button are disabled. Entering
 * search mode hides the back and map mode buttons. Leaving search mode or submitting a search
 * hides the keyboard and moves focus to a placeholder view.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Theme;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Map.MapScreen;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using System;
using AndroidX.RecyclerView.Widget;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Droid.Views.Map.LocationsScreen
{
    [Theme(Desired = LocationListTheme.Name)]
    public class LocationsFragment : BindableFragmentBase<LocationsViewModel>
    {
        /// <summary>
        /// Stays 0 when no theme is found. The adapter uses it for every layout it inflates.
        /// </summary>
        private int _themeResourceId;

        private View _view;

        /// <summary>
        /// A focus target only: giving it focus takes focus away from the search field.
        /// </summary>
        private LinearLayout _emptyFocus;
        private ImageButton _backImageButton;

        private SearchBar _searchBar;
        private ClearableEditText _searchQueryEditText;

        private ImageButton _changeMapModeImageButton;
        private StoreInfoRecyclerAdapter _storeAdapter;
        private RecyclerView _storeRecyclerView;

        private LoadingLayoutView _loadingView;

        /// <summary>
        /// Retaining the instance keeps the fields alive across recreation, which the early return
        /// in OnCreateView depends on.
        /// </summary>
        public static LocationsFragment NewInstance()
        {
            var fragment = new LocationsFragment();
            fragment.RetainInstance = true;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // When a retained instance is recreated for the same context, the existing view is
            // returned as is. Inflation, adapter creation and event subscription therefore run
            // again only on the first pass or when the hosting context has changed.
            if (savedInstanceState != null && RetainInstance && _view != null && _view.Context.Equals(inflater.Context))
            {
                return _view;
            }

            // The field is only overwritten when a theme is found, so a failed lookup keeps the
            // previous value.
            if(WelneRo.Framework.Theme.ThemeManager.TryGetTheme(this, out int themeResourceId))
            {
                _themeResourceId = themeResourceId;
            }
            
            _view = inflater.Inflate(Resource.Layout.fragment_location_list, container, false);

            _emptyFocus = _view.FindViewById<LinearLayout>(Resource.Id.emptyView);

            _backImageButton = _view.FindViewById<ImageButton>(Resource.Id.BackToMapImageButton);

            _searchBar = _view.FindViewById<SearchBar>(Resource.Id.SearchBar);
            _searchQueryEditText = _searchBar.SearchEditText;
            _searchQueryEditText.EditText.Hint = Strings.Locations_Search_Placeholder;
            _changeMapModeImageButton = _view.FindViewById<ImageButton>(Resource.Id.ChangeMapModeImageButton);
            _storeRecyclerView = _view.FindViewById<RecyclerView>(Resource.Id.StoreListRecyclerView);
            // The adapter throws on a null items context, so ViewModel must already exist when the
            // view is created. Its cells execute commands on that view model.
            _storeAdapter = new StoreInfoRecyclerAdapter(_storeRecyclerView, _themeResourceId, ViewModel);
            _storeRecyclerView.SetAdapter(_storeAdapter);
            // Vertical, not reversed: the first group is drawn at the top.
            _storeRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));

            FrameLayout loadingLayout = _view.FindViewById<FrameLayout>(Resource.Id.LoadingLayout);
            _loadingView = new LoadingLayoutView(loadingLayout);

            _searchQueryEditText.EditText.EditorActionWeakSubscribe(SearchActionEventHandler);
            _searchBar.SearchModeActivatedWeakSubscribe(ActivateSearchStateEventHandler);
            _searchBar.SearchModeDeactivatedWeakSubscribe(DeactivateSearchStateEventHandler);

            return _view;
        }

        public override void Bind(BindingSet<LocationsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
                
            bindingSet.Bind(_backImageButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.NavigateBackCommand);
            // The inverted converter enables the button only while IsLoading is false: true
            // becomes false.
            bindingSet.Bind(_backImageButton)
                .For<View, bool>(v => v.EnabledBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertValueConverter>();

            bindingSet.Bind(_changeMapModeImageButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.MapModeCommand);

            // Two-way: typing updates SearchQuery, and view model changes to SearchQuery rewrite
            // the field text.
            bindingSet.Bind(_searchQueryEditText.EditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(vm => vm.SearchQuery)
                .TwoWay();

            bindingSet.Bind(_searchQueryEditText)
                .For(v => v.EnabledBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertValueConverter>();

            // Stores is shown as grouped items, with each group getting a header cell and its own
            // item cells.
            bindingSet.Bind(_storeAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(vm => vm.Stores);

            bindingSet.Bind(_storeAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.NavigateToStoreDetailsCommand);

            bindingSet.Bind(_searchBar.CancelButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.ResetSearchCommand);
            bindingSet.Bind(_searchBar.CancelButton)
                .For<View, bool>(v => v.EnabledBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading)
                .WithConversion<InvertValueConverter>();
        }
        
        private void SearchActionEventHandler(object sender, TextView.EditorActionEventArgs e)
        {
            // Only the Search action is handled; Done, Next and other actions are left alone.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
            {
                // The keyboard is hidden before the search runs, and focus moves to the
                // placeholder afterwards so the field does not keep the caret.
                KeyboardHelper.HideKeyboard(Activity);
                ViewModel.SearchCommand.Execute();
                OnHideKeyboard();
            }
        }

        /// <summary>
        /// Hides the navigation buttons first, then opens the keyboard for typing.
        /// </summary>
        private void ActivateSearchStateEventHandler(object sender, EventArgs e)
        {
            ToggleIsActiveSearchState(true);
            KeyboardHelper.ShowKeyboard(Activity);
        }

        private void DeactivateSearchStateEventHandler(object sender, EventArgs e)
        {
            KeyboardHelper.HideKeyboard(Activity);
            ToggleIsActiveSearchState(false);
            OnHideKeyboard();
        }

        /// <summary>
        /// Public so it can be called from outside; it only moves focus and does not itself hide
        /// the keyboard.
        /// </summary>
        public void OnHideKeyboard()
        {
            _emptyFocus.RequestFocus();
        }
        
        private void ToggleIsActiveSearchState(bool isActive)
        {
            // Active search hides both buttons with Gone, freeing their space; inactive search
            // shows them again.
            ViewStates viewStateByActiveMode = isActive ? ViewStates.Gone : ViewStates.Visible;

            _backImageButton.Visibility = viewStateByActiveMode;
            _changeMapModeImageButton.Visibility = viewStateByActiveMode;
        }
    }
}
