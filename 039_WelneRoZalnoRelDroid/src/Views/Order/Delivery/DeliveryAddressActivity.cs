/*
 * Runs the delivery address search screen. OnCreate inflates the layout, fills the static texts
 * and builds two lists that share one adapter type, one for saved addresses and one for search
 * results, plus an empty-state view and a loading overlay. Bind then wires those views to
 * SearchDeliveryAddressViewModel, so typing in the search bar drives the view model's search
 * command. The view model's flags decide which of the prompt, saved list, results list or empty
 * state is shown. A pick in either list runs the same selection command, and both the up arrow and
 * the system back button go through the view model's back command.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.ValueConverters;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;

namespace WelneRo.ZalnoRel.Droid.Views.Order.Delivery
{
    /// <summary>
    /// Locked to portrait and themed without an action bar.
    /// </summary>
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DeliveryAddressActivity : BindableAppCompatActivityBase<SearchDeliveryAddressViewModel>
    {
        private SearchBar _searchBar;
        private TextView _emptyStateText;
        
        /// <summary>
        /// Saved and result sections each keep a container, whose visibility is bound, and a
        /// RecyclerView with its own adapter, whose items are bound.
        /// </summary>
        private LinearLayout _savedItemsView;
        private RecyclerView _savedItemsRecyclerView;
        private DeliveryAddressRecyclerViewAdapter _savedItemsRecyclerViewAdapter;

        private LinearLayout _resultItemsView;
        private RecyclerView _resultItemsRecyclerView;
        private DeliveryAddressRecyclerViewAdapter _resultItemsRecyclerViewAdapter;

        private EmptyStateView _emptyStateView;
        private LoadingLayoutView _loadingView;

        /// <summary>
        /// Every field that Bind uses is assigned here, so Bind relies on this method having run
        /// first. A layout id that isn't found makes FindViewById return null, and the failure
        /// would only surface later.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.delivery_address_view);

            var titleTextView = FindViewById<TextView>(Resource.Id.DeliveryAddressTitle);
            titleTextView.Text = Strings.Delivery_Address_Title;

            _searchBar = FindViewById<SearchBar>(Resource.Id.SearchBar);
            _searchBar.EnableAlwaysExpandedState();
            _searchBar.SearchEditText.EditText.Hint = Strings.Delivery_Address_Search_Placeholder;

            _emptyStateText = FindViewById<TextView>(Resource.Id.InitialStateNotification);
            _emptyStateText.Text = Strings.Delivery_Address_Enter_To_Search_Title;

            _savedItemsView = FindViewById<LinearLayout>(Resource.Id.SavedItemsView);
            
            var savedItemsHeaderTextView = FindViewById<TextView>(Resource.Id.HeaderTextView);
            savedItemsHeaderTextView.Text = Strings.Delivery_Address_Saved_Address_Title;

            _savedItemsRecyclerView = FindViewById<RecyclerView>(Resource.Id.SavedItemsView_RecyclerView);
            _savedItemsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            // Each list gets its own adapter instance and both receive the same view model, so
            // saved and result items are bound separately in Bind.
            _savedItemsRecyclerViewAdapter =
                new DeliveryAddressRecyclerViewAdapter(_savedItemsRecyclerView, ViewModel);

            _savedItemsRecyclerView.SetAdapter(_savedItemsRecyclerViewAdapter);

            _resultItemsView = FindViewById<LinearLayout>(Resource.Id.SearchResultItemsView);
            _resultItemsRecyclerView = FindViewById<RecyclerView>(Resource.Id.SearchResultItemsView_RecyclerView);
            _resultItemsRecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            _resultItemsRecyclerViewAdapter =
                new DeliveryAddressRecyclerViewAdapter(_resultItemsRecyclerView, ViewModel);

            _resultItemsRecyclerView.SetAdapter(_resultItemsRecyclerViewAdapter);

            _emptyStateView = FindViewById<EmptyStateView>(Resource.Id.EmptyStateView);
            _emptyStateView.EmptyStateImageView.SetImageDrawable(GetDrawable(Resource.Drawable.ic_no_result_not_found));
            _emptyStateView.TitleTextView.Text = Strings.Delivery_Address_No_Results_Found;

            var loadingParent = FindViewById<FrameLayout>(Resource.Id.DeliveryAddressView);
            // The loading overlay is built over the root frame layout rather than looked up, and
            // Bind toggles it.
            _loadingView = new LoadingLayoutView(loadingParent);

            // AdjustResize shrinks the window when the soft keyboard opens, which keeps the lists
            // above the keyboard while the user types in the search bar.
            Window!.SetSoftInputMode(SoftInput.AdjustResize);

            this.AdjustToolbar(Resource.Id.HeaderLayout);
        }

        /// <summary>
        /// Returning true reports the up navigation as handled, and any actual navigation is left
        /// to BackCommand. If that command is null, the arrow does nothing.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.BackCommand?.Execute();
            return true;
        }

        /// <summary>
        /// base.OnBackPressed is not called, so the activity never finishes on its own here;
        /// leaving the screen depends entirely on BackCommand.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.BackCommand?.Execute();
        }

        public override void Bind(BindingSet<SearchDeliveryAddressViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each text change in the search field is forwarded to SearchTextChangedCommand.
            bindingSet.Bind(_searchBar.SearchEditText.EditText)
                .For(v => v.TextAndTextChangedBinding())
                .To(v => v.SearchTextChangedCommand);

            // The prompt, the saved section and the results section each have their own bool flag,
            // and each flag reaches view visibility through VisibleGoneValueConverter.
            bindingSet.Bind(_emptyStateText)
                .For(v => v.VisibilityBinding())
                .To(v => v.IsInitialStateAvailable)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_savedItemsView)
                .For(v => v.VisibilityBinding())
                .To(v => v.IsSavedItemsAvailable)
                .WithConversion<VisibleGoneValueConverter>();
            
            bindingSet.Bind(_savedItemsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.SavedItems);

            // The saved and result adapters both report clicks to ItemSelectedCommand, so the view
            // model handles a pick the same way whichever list it came from.
            bindingSet.Bind(_savedItemsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.ItemSelectedCommand);
            
            bindingSet.Bind(_resultItemsView)
                .For(v => v.VisibilityBinding())
                .To(v => v.IsSearchResultItemsAvailable)
                .WithConversion<VisibleGoneValueConverter>();
            
            bindingSet.Bind(_resultItemsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.SearchResultItems);
            
            bindingSet.Bind(_resultItemsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.ItemSelectedCommand);
            
            // The single string AddressNotFoundErrorDescription both decides, through
            // StringToGoneValueConverter, whether the empty state shows and supplies its details
            // text.
            bindingSet.Bind(_emptyStateView)
                .For(v => v.VisibilityBinding())
                .To(v => v.AddressNotFoundErrorDescription)
                .WithConversion<StringToGoneValueConverter>();

            bindingSet.Bind(_emptyStateView.DetailsTextView)
                .For(v => v.TextBinding())
                .To(v => v.AddressNotFoundErrorDescription);

            // This binding and the next both set the same loading flag, one from IsSearching and
            // one from the activity indicator view model's IsLoading.
            bindingSet.Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.IsSearching);

            bindingSet.Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
        }
    }
}
