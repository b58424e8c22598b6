/*
 * Builds the menu screen. NewInstance stores the MenuParameters in the fragment's Arguments.
 * OnCreateView inflates the layout, themed when a theme is found, and sets up the toolbar, a
 * vertical list with MenuAdapter, the order bar, the activity indicator and the empty-state
 * component. Bind then connects each of these to MenuViewModel. The title, list items, item
 * clicks, order bar, loading state and empty-state content each get their own binding. Every
 * target in Bind is a field set in OnCreateView, so view creation has to happen before binding.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Utils;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using FlexiMvvm.Collections;
using FlexiMvvm.Bindings;
using WelneRo.Framework.Presentation.Views.OrderBar;

using static WelneRo.Framework.Views.ViewHolderBindings;
using WelneRo.Framework.Presentation.Views;

using FlexiMvvm.ValueConverters;

using FlexiMvvm.Views;

namespace WelneRo.BrilaRex.Droid.Views.Menu
{
    public class MenuFragment : BindableFragmentBase<MenuViewModel, MenuParameters>
    {
        private RecyclerView MenuRecyclerView { get; set; }
        private MenuAdapter MenuAdapter { get; set; }
        private OrderBarViewHolder OrderBarViewHolder { get; set; }
        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        private CustomAppBarLayout _customAppBarLayout;
        private ScrollableAlternativeScreenStateComponent MenuEmptyStateView { get; set; }
        /// <summary>
        /// Unlike the other holders, this one is publicly readable; only the fragment sets it.
        /// </summary>
        public ScrollableAlternativeScreenStateComponentViewHolder MenuEmptyStateViewHolder { get; private set; }

        /// <summary>
        /// PutParameters writes the parameters into the Bundle that becomes Arguments.
        /// </summary>
        public static MenuFragment NewInstance(MenuParameters parameters)
        {
            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            var fragment = new MenuFragment
            {
                Arguments = bundle
            };

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;
            // If ThemeManager supplies a theme, the four-argument Inflate overload applies it.
            // Otherwise the layout is inflated with the default theme.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                view = inflater.Inflate(Resource.Layout.menu_fragment, container, false, theme);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.menu_fragment, container, false);
            }

            // The hosting activity is cast to AppCompatActivity to call AdjustToolbar. Any other
            // host type throws InvalidCastException here.
            _customAppBarLayout = view.FindViewById<CustomAppBarLayout>(Resource.Id.menu_appBarLayout);
            ((AndroidX.AppCompat.App.AppCompatActivity)Activity).AdjustToolbar(_customAppBarLayout.Toolbar);

            MenuRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.menu_recyclerView);
            // ItemsContext is set to the view model before the adapter is attached to the list.
            MenuAdapter = new MenuAdapter(MenuRecyclerView) { ItemsContext = ViewModel };
            MenuRecyclerView.SetAdapter(MenuAdapter);
            // LinearLayoutManager with no extra arguments lays rows out vertically, one after
            // another.
            MenuRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            var orderBar = view.FindViewById(Resource.Id.menu_orderBar);
            OrderBarViewHolder = new OrderBarViewHolder(orderBar);

            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.menu_activityIndicatorView);
            // The holder receives the root view as well as the indicator.
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorView, view);

            // The view and its holder are kept apart: the holder gets the content binding, and the
            // view itself gets the visibility binding at the end of Bind.
            MenuEmptyStateView = view.FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id.menu_noStoreSelectedState);
            MenuEmptyStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(MenuEmptyStateView);

            return view;
        }

        public override void Bind(BindingSet<MenuViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(MenuAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.MenuItems);

            // This binds the same adapter a second time, now for row clicks, which run
            // NavigateToSubmenuCommand.
            bindingSet.Bind(MenuAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.NavigateToSubmenuCommand);

            bindingSet.Bind(OrderBarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderBar);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(MenuEmptyStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.EmptyStateViewModel);

            // IsNoLocationSelected passes through VisibleGoneValueConverter before it sets the
            // empty state's visibility.
            bindingSet.Bind(MenuEmptyStateView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNoLocationSelected)
                .WithConversion<VisibleGoneValueConverter>();
        }
    }
}
