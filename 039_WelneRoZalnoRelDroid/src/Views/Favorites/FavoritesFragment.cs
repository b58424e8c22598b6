/*
 * Runs the favorites screen, which pairs a swipeable ViewPager of child fragments with a
 * horizontal tab strip. The pager and the tabs are both bound to the same ItemsCollection, so a
 * tab and its page share one index. OnCreateView builds the views and adapters and stores them in
 * fields. Bind reads those fields, so it has to run after OnCreateView. Selection is kept in step
 * both ways: tab clicks and page swipes go to commands, and SelectedItemIndex moves the pager
 * back.
 */
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Favorites.FavoriteProducts;
using WelneRo.ZalnoRel.Droid.Views.Favorites.RecentOrders;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Droid.Bindings;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;

namespace WelneRo.ZalnoRel.Droid.Views.Favorites
{
    public class FavoritesFragment : BindableFragmentBase<FavoritesViewModel, FavoritesParameters>
    {
        private ViewPager _viewPager;
        private FragmentPagerObservableAdapter _pagerAdapter;
        private TabsRecyclerViewAdapter _tabsRecyclerViewAdapter;
        private LoadingLayoutView _loadingView;

        /// <summary>
        /// Parameters go into the Arguments bundle rather than a field because Android rebuilds
        /// fragments with the parameterless constructor and restores only Arguments.
        /// </summary>
        public static FavoritesFragment NewInstance(FavoritesParameters parameters)
        {
            var favoritesFragment = new FavoritesFragment();

            var bundle = new Bundle();

            bundle.PutParameters(parameters);

            favoritesFragment.Arguments = bundle;

            return favoritesFragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.Favorites_Fragment, container, false);
            _viewPager = view.FindViewById<ViewPager>(Resource.Id.Favorites_ViewPager);
            // Pages are nested fragments, so they are managed by ChildFragmentManager and share
            // this fragment's lifecycle; FragmentFactory decides which fragment each item gets.
            _pagerAdapter = new FragmentPagerObservableAdapter(ChildFragmentManager, FragmentFactory);
            _viewPager.Adapter  = _pagerAdapter;
            // Keeps up to three pages on each side of the current one alive, so a small tab set is
            // not torn down and rebuilt while switching.
            _viewPager.OffscreenPageLimit = 3;

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.TabCollectionView);
            _tabsRecyclerViewAdapter = new TabsRecyclerViewAdapter(recyclerView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal,
                false));
            recyclerView.SetAdapter(_tabsRecyclerViewAdapter);

            var loadingContainer = view.FindViewById<FrameLayout>(Resource.Id.bottom_sheet);
            // The bottom_sheet container is wrapped here so Bind can drive its loading indicator.
            _loadingView = new LoadingLayoutView(loadingContainer);

            return view;
        }

        /// <summary>
        /// Returns null for any argument that is not a FavoriteItemsSourceViewModel. Any ItemType
        /// not listed falls back to the favorite products page. For example, an item with
        /// RecentOrders gets a new RecentOrdersFragment.
        /// </summary>
        private AndroidX.Fragment.App.Fragment FragmentFactory(object arg)
        {
            if (!(arg is FavoriteItemsSourceViewModel viewModel))
            {
                return null;
            }

            switch (viewModel.ItemType)
            {
                case FavoriteItemsSource.FavoriteProducts:
                    return new FavoriteProductsFragment();
                case FavoriteItemsSource.RecentOrders:
                    return new RecentOrdersFragment();
                case FavoriteItemsSource.FeaturedProducts:
                    return new FeaturedProducts.FeaturedProductsFragment();
                default:
                    return new FavoriteProductsFragment();
            }
        }

        public override void Bind(BindingSet<FavoritesViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            bindingSet.Bind(_pagerAdapter).For(v => v.ItemsBinding()).To(vm => vm.ItemsCollection);
            // Page changes made by swiping are pushed to SetSelectedIndexCommand, and the next
            // binding moves the pager whenever SelectedItemIndex changes.
            bindingSet.Bind(_viewPager).For(v => v.SetCurrentItemAndPageSelectedBinding()).To(vm => vm.SetSelectedIndexCommand);
            bindingSet.Bind(_viewPager).For(v => v.CurrentItemBinding()).To(vm => vm.SelectedItemIndex);
            // tabs
            bindingSet.Bind(_tabsRecyclerViewAdapter).For(v => v.ItemsBinding()).To(vm => vm.ItemsCollection);
            // A tab click runs SetSelectedItemCommand; the tabs use the pager's collection, so the
            // clicked tab matches the page with the same index.
            bindingSet.Bind(_tabsRecyclerViewAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.SetSelectedItemCommand);
        }

        protected override void AdjustAppBar()
        {
            // Other activity types keep their action bar unchanged.
            if (Activity is IActivityWithActionBar actionBarActivity)
            {
                actionBarActivity.HideActionBar();
                actionBarActivity.ShowActionBarOverContent(true);
            }
        }

        #region Lifecycle

        public override void OnResume()
        {
            base.OnResume();
            // Called on every resume, not only on first creation, so it runs again each time the
            // user returns to the screen.
            BritefenHelper.Engage("openFavorites");
        }
        #endregion
    }
}
