/*
 * Builds the category page's view in OnCreateView and then binds it in Bind. The adapter's rows
 * follow the view model's Categories, the list's accessibility description follows
 * CategoryDescription, and the loading overlay follows the activity indicator's IsLoading. Bind
 * uses the fields that OnCreateView sets, so it must run after the view has been created.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;

namespace WelneRo.ZalnoRel.Droid.Views.MenuCategory
{
    /// <summary>
    /// A menu category page: the category title as the list's header, then its subcategory previews
    /// and its own products, driven by MenuCategoryViewModel.
    /// </summary>
    public class MenuCategoryFragment : BindableFragmentBase<MenuCategoryViewModel, MenuCategoryParameters>
    {
        private LoadingLayoutView _loadingView;
        private RecyclerView _categoryRecyclerView;
        private MenuCategoryRecyclerViewAdapter _categoryRecyclerViewAdapter;

        /// <summary>
        /// Parameters go into the Arguments bundle rather than a constructor, because Android
        /// recreates fragments through the empty constructor and restores their Arguments.
        /// </summary>
        public static MenuCategoryFragment NewInstance(MenuCategoryParameters parameters)
        {
            var fragment = new MenuCategoryFragment();
            var bundle = new Bundle();

            bundle.PutParameters(parameters);
            fragment.Arguments = bundle;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself; passing true would attach it twice.
            var view = inflater.Inflate(Resource.Layout.menu_category_fragment, container, false);

            // The wrapper drives the overlay frame inside the inflated layout, and Bind later ties
            // it to the loading flag.
            _loadingView = new LoadingLayoutView(view.FindViewById<FrameLayout>(Resource.Id.LoadingLayout_Content));

            _categoryRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.MenuCategoryRecyclerView);
            // The view model is the items context, so the cells can reach its commands.
            _categoryRecyclerViewAdapter = new MenuCategoryRecyclerViewAdapter(ViewModel, _categoryRecyclerView);
            // A RecyclerView shows nothing without a layout manager; this one stacks the rows
            // vertically.
            _categoryRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            _categoryRecyclerView.SetAdapter(_categoryRecyclerViewAdapter);

            return view;
        }

        public override void Bind(BindingSet<MenuCategoryViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The adapter gets its rows only from Categories, the list of subcategory previews and
            // products.
            bindingSet
                .Bind(_categoryRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.Categories);

            bindingSet
                .Bind(_categoryRecyclerView)
                .For(v => v.AccessibilityContentDescriptionBinding())
                .To(vm => vm.CategoryDescription);

            // The overlay follows the nested activity indicator's flag, not a property of this
            // view model itself.
            bindingSet
                .Bind(_loadingView)
                .For(v => v.IsLoadingBinding())
                .To(vm => vm.ActivityIndicatorViewModel.IsLoading);
        }
    }
}
