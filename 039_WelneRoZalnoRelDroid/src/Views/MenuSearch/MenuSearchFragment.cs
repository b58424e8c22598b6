/*
 * Runs the menu search page. The fragment finds its views, gives the results list a vertical
 * layout manager and an adapter, and binds everything to MenuSearchViewModel. The query field is
 * bound to SearchQuery with a binding that also reacts to text changes. Results come from the view
 * model's Products and flow through MenuSearchProductsRecyclerAdapter into
 * MenuSearchProductCellViewHolder rows. A tap on a row reaches ProductDetailsCommand through the
 * adapter's click binding, not through the row itself.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuSearch;

namespace WelneRo.ZalnoRel.Droid.Views.MenuSearch
{
    /// <summary>
    /// Menu search page: the query field (each edit searches), the search state and placeholder
    /// lines, the products found (a tap opens one) and the back button.
    /// </summary>
    public class MenuSearchFragment : BindableFragmentBase<MenuSearchViewModel, MenuSearchParameters>
    {
        private EditText _searchEditText;
        private TextView _searchStateTextView;
        private TextView _placeholderTextView;
        private ImageButton _backButton;
        private LoadingLayoutView _loadingView;
        private MenuSearchProductsRecyclerAdapter _productsAdapter;

        public static MenuSearchFragment NewInstance(MenuSearchParameters parameters)
        {
            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            return new MenuSearchFragment { Arguments = bundle };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_menu_search, container, false);

            _searchEditText = view.FindViewById<EditText>(Resource.Id.menu_search_edit_text);
            _searchStateTextView = view.FindViewById<TextView>(Resource.Id.menu_search_state_text_view);
            _placeholderTextView = view.FindViewById<TextView>(Resource.Id.menu_search_placeholder_text_view);
            _backButton = view.FindViewById<ImageButton>(Resource.Id.menu_search_back_button);
            _loadingView = new LoadingLayoutView(view.FindViewById<FrameLayout>(Resource.Id.loading_view));
            // The list is kept only as a local variable, because after setup only the adapter is
            // needed for binding.
            var productsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.menu_search_products_recycler_view);
            // Context here is the fragment's host context, which is available because the fragment
            // is attached while its view is created.
            productsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _productsAdapter = new MenuSearchProductsRecyclerAdapter(productsRecyclerView);
            productsRecyclerView.SetAdapter(_productsAdapter);

            return view;
        }

        public override void Bind(BindingSet<MenuSearchViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_searchEditText).For(v => v.TextAndTextChangedBinding()).To(vm => vm.SearchQuery);
            bindingSet.Bind(_searchStateTextView).For(v => v.TextBinding()).To(vm => vm.SearchState);
            bindingSet.Bind(_placeholderTextView).For(v => v.TextBinding()).To(vm => vm.ListPlaceholderMessage);
            bindingSet.Bind(_backButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);
            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            bindingSet.Bind(_productsAdapter).For(v => v.ItemsBinding()).To(vm => vm.Products);
            // Row taps are bound at the adapter, so the rows bind no screen command of their own.
            bindingSet.Bind(_productsAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.ProductDetailsCommand);
        }
    }

    /// <summary>
    /// The products found, in the category list's product cell.
    /// </summary>
    public class MenuSearchProductsRecyclerAdapter : WelneRo.Framework.Views.FrameworkRecyclerViewPlainAdapterBase
    {
        public MenuSearchProductsRecyclerAdapter(RecyclerView recyclerView) : base(recyclerView)
        {
        }

        /// <summary>
        /// Every row uses the category list's product cell layout but a search-specific holder.
        /// attachToRoot is false because the list attaches the row itself.
        /// </summary>
        protected override RecyclerViewObservableViewHolder OnCreateItemViewHolder(ViewGroup parent, int viewType)
        {
            return new MenuSearchProductCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_recycler_menu_category_product_cell, parent, false));
        }
    }

    /// <summary>
    /// Row holder for search results. It binds only the product's title and info, so the allergen
    /// text, warning icon and image in the shared layout keep whatever the layout gives them. It
    /// binds nothing for the screen's MenuSearchViewModel, because taps are handled by the adapter.
    /// </summary>
    public class MenuSearchProductCellViewHolder : RecyclerViewBindableItemViewHolder<MenuSearchViewModel, MenuCategoryProductItemViewModel>
    {
        private readonly TextView _productName;
        private readonly TextView _productInfo;

        public MenuSearchProductCellViewHolder(View itemView) : base(itemView)
        {
            _productName = itemView.FindViewById<TextView>(Resource.Id.productName);
            _productInfo = itemView.FindViewById<TextView>(Resource.Id.productInfo);
        }

        public override void Bind(BindingSet<MenuCategoryProductItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_productName).For(v => v.TextBinding()).To(vm => vm.Title);
            bindingSet.Bind(_productInfo).For(v => v.TextBinding()).To(vm => vm.Info);
        }
    }
}
