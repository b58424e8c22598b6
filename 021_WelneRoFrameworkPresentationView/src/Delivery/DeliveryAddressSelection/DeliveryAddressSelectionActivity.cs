/*
 * Hosts the address selection screen and wires its views to DeliveryAddressSelectionViewModel.
 * OnCreate applies a theme, inflates the layout, attaches the grouped adapter, and looks up the
 * search bar and the activity indicator. Bind then connects those views to the view model: the
 * grouped address list, item clicks, the two-way search text, the CanSearch flag and the loading
 * indicator. Pressing the keyboard's search key hides the keyboard and runs SearchCommand. Bind
 * reads properties that only OnCreate assigns, so it must run after OnCreate.
 */
using Android.App;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.CustomEditText;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.SearchBar;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using Xamarin.Essentials;
using FlexiMvvm;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    [ThemeAttribute(Desired = "General")]
    [Activity]
    public class DeliveryAddressSelectionActivity : BindableAppCompatActivityBase<DeliveryAddressSelectionViewModel, LocationsParameters>
    {
        private TextView _titleTextView;

        /// <summary>
        /// The view is looked up on first access and cached in _titleTextView, so later reads skip
        /// FindViewById.
        /// </summary>
        private TextView TitleTextView =>
            _titleTextView ?? (_titleTextView = FindViewById<TextView>(Resource.Id.delivery_address_selection_title_textview).NotNull());

        private DeliveryAddressAdapter DeliveryAddressItemsAdapter { get; set; }

        private AndroidX.RecyclerView.Widget.RecyclerView DeliveryAddressesRecyclerView { get; set; }

        private SearchBarView SearchBarView { get; set; }

        private ClearableEditText SearchBarEditText { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme is applied before SetContentView because Android styles views as they are
            // inflated; if no theme is found, the theme already in effect stays.
            if (ThemeManager.TryGetTheme(this, out var defaultTheme))
            {
                SetTheme(defaultTheme);
            }

            SetContentView(Resource.Layout.delivery_address_selection);

            this.AdjustToolbar(Resource.Id.delivery_address_selection_toolbar);

            DeliveryAddressesRecyclerView = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.delivery_address_selection_addresses_recycler_view);
            DeliveryAddressItemsAdapter = new DeliveryAddressAdapter(DeliveryAddressesRecyclerView);
            // The adapter gets the RecyclerView in its constructor and is also set on it;
            // LinearLayoutManager lays the rows out as one vertical list.
            DeliveryAddressesRecyclerView.SetAdapter(DeliveryAddressItemsAdapter);
            DeliveryAddressesRecyclerView.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this));

            SearchBarView = FindViewById<SearchBarView>(Resource.Id.delivery_address_selection_search_bar_view);
            SearchBarEditText = SearchBarView.SearchEditText;
            // Listening for editor actions lets the keyboard's action key start a search; see
            // SearchActionEventHandler.
            SearchBarEditText.EditText.EditorActionWeakSubscribe(SearchActionEventHandler);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.delivery_address_selection_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);
        }

        public override void Bind(BindingSet<DeliveryAddressSelectionViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // Android.Resource.Id.Home is the id of the toolbar's up button, so pressing it runs
            // NavigateBackCommand.
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);

            // The adapter receives AddressItems as groups with their items, and a tapped item is
            // passed to SelectAddressItemCommand.
            bindingSet.Bind(DeliveryAddressItemsAdapter).For(v => v.GroupedItemsBinding()).To(vm => vm.AddressItems);
            bindingSet.Bind(DeliveryAddressItemsAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SelectAddressItemCommand);

            // TwoWay: typing updates SearchQuery, and values the view model assigns to SearchQuery
            // are written back into the field.
            bindingSet.Bind(SearchBarEditText.EditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.SearchQuery).TwoWay();
            // The same CanSearch flag also enables the clear button below, so the field and the
            // button are always enabled or disabled together.
            bindingSet.Bind(SearchBarEditText).For(v => v.EnabledBinding()).To(vm => vm.CanSearch);

            bindingSet.Bind(SearchBarView.ClearTextImageButton).For(v => v.ClickBinding()).To(vm => vm.ResetSearchCommand);
            bindingSet.Bind(SearchBarView.ClearTextImageButton).For(v => v.EnabledBinding()).To(vm => vm.CanSearch);

            // The indicator's view model comes from the screen's view model, so that view model
            // controls when the indicator shows.
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }

        private void SearchActionEventHandler(object sender, TextView.EditorActionEventArgs e)
        {
            const ImeAction searchActionType = ImeAction.Search;

            // ReSharper disable once InvertIf
            if (e.ActionId == searchActionType)
            {
                this.HideKeyboard();
                ViewModel.SearchCommand.Execute();
            }
        }
    }
}
