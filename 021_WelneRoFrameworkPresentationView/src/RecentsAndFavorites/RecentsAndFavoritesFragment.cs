/*
 * Shows a two-tab screen of favorite products and recent orders, driven by
 * RecentsAndFavoritesViewModel. OnCreateView builds the views Bind needs, so Bind relies on
 * OnCreateView having run: a themed or plain layout, a ViewPager with a pager adapter fed by
 * FragmentFactory, a two-column tab RecyclerView, the order bar and a guest-state component. Tabs
 * and pages both bind to PageGroups, so tab index and page index refer to the same group. Tab
 * clicks go to SelectModeCommand, swipes go to PageChangeCommand through OnPageSelected, and
 * SelectedItemIndex moves the pager.
 */
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Menu.FavoriteProducts;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Ordering.RecentOrders;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public class RecentsAndFavoritesFragment : BindableFragmentBase<RecentsAndFavoritesViewModel,
        RecentsAndFavoritesParameters>, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Used as the grid span count, so two tabs share one row with equal widths.
        /// </summary>
        private const int TabCount = 2;

        private TextView _titleTextView;
        /// <summary>
        /// The lookup is lazy and reads View, so it only works after OnCreateView has returned. The
        /// result is cached in _titleTextView.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView =
            View.FindViewById<TextView>(Resource.Id.recents_favorites_title_textview).NotNull());


        public RecyclerView TabsRecyclerView { get; private set; }
        private RecentsAndFavoritesTabsRecyclerViewAdapter TabsRecyclerViewAdapter { get; set; }

        private FragmentPagerObservableAdapter PagerAdapter { get; set; }
        private ViewPager ViewPager { get; set; }

        private ScrollableAlternativeScreenStateComponent GuestStateView { get; set; }
        public ScrollableAlternativeScreenStateComponentViewHolder GuestStateViewHolder { get; private set; }

        private OrderBarViewHolder OrderBarViewHolder { get; set; }

        /// <summary>
        /// Parameters go into the arguments Bundle rather than fields because Android keeps
        /// fragment arguments when it recreates the fragment.
        /// </summary>
        public static RecentsAndFavoritesFragment NewInstance(RecentsAndFavoritesParameters parameters)
        {
            var arguments = new Bundle();
            arguments.PutParameters(parameters);

            return new RecentsAndFavoritesFragment
            {
                Arguments = arguments
            };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;

            // If ThemeManager supplies a theme for this fragment, the layout is inflated with it;
            // otherwise the default context theme applies.
            if (ThemeManager.TryGetTheme(this, out int theme))
            {
                view = inflater.Inflate(Resource.Layout.fragment_recents_favorites, container, false, theme);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.fragment_recents_favorites, container, false);
            }

            // ChildFragmentManager makes the page fragments children of this fragment, so they
            // follow its lifecycle.
            PagerAdapter = new FragmentPagerObservableAdapter(ChildFragmentManager, FragmentFactory);

            ViewPager = view.FindViewById<ViewPager>(Resource.Id.recents_favorites_view_pager);
            ViewPager.Adapter = PagerAdapter;
            // Registering this fragment as listener routes page selections into OnPageSelected.
            ViewPager.AddOnPageChangeListener(this);

            TabsRecyclerView =
                view.FindViewById<RecyclerView>(Resource.Id.recents_favorites_tabs_recycler_view);
            TabsRecyclerViewAdapter = new RecentsAndFavoritesTabsRecyclerViewAdapter(TabsRecyclerView);
            TabsRecyclerView.SetLayoutManager(new GridLayoutManager(Context, TabCount));
            TabsRecyclerView.SetAdapter(TabsRecyclerViewAdapter);

            OrderBarViewHolder = new OrderBarViewHolder(view.FindViewById(Resource.Id.recents_favorites_location_bar));

            GuestStateView =
                view.FindViewById<ScrollableAlternativeScreenStateComponent>(Resource.Id
                    .recents_favorites_guest_scrollable_alternative_screen_state_component);
            GuestStateViewHolder = new ScrollableAlternativeScreenStateComponentViewHolder(GuestStateView);
            // The cache is cleared so that, after the view is recreated, TitleTextView looks up
            // the new hierarchy instead of holding the old TextView.
            _titleTextView = null;
            
            return view;
        }

        public override void OnStart()
        {
            base.OnStart();

            Activity.AdjustToolbar(Resource.Id.recents_favorites_toolbar, true);
            TitleTextView.Text = Strings.RecentsAndFavorites_Title;

            // Setting HasOptionsMenu makes Android call OnCreateOptionsMenu, which inflates the
            // screen's menu.
            HasOptionsMenu = true;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.recents_and_favorites_options, menu);
        }

        public override void Bind(BindingSet<RecentsAndFavoritesViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The toolbar's Home/up item is mapped to NavigateBackCommand.
            bindingSet.Bind(this)
                .For<IOptionsMenuSource, object>(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                .To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(TabsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.PageGroups);

            bindingSet.Bind(TabsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectModeCommand);

            bindingSet.Bind(PagerAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.PageGroups);

            bindingSet.Bind(ViewPager)
                .For(v => v.SetCurrentItemAndPageSelectedBinding())
                .To(vm => vm.SelectedItemIndex);

            bindingSet.Bind(OrderBarViewHolder)
                .For<IViewHolder<OrderBarViewModel>, OrderBarViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.OrderBar);

            // Tabs and pager use the inverted converter and the guest component uses the plain
            // one, so exactly one side is visible. For example, IsGuest true makes tabs and pager
            // Gone and the guest component Visible.
            bindingSet.Bind(TabsRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<FlexiMvvm.ValueConverters.InvertedVisibleGoneValueConverter>();

            bindingSet.Bind(ViewPager)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<FlexiMvvm.ValueConverters.InvertedVisibleGoneValueConverter>();

            bindingSet.Bind(GuestStateViewHolder)
                .For<IViewHolder<AlternativeScreenStateComponentViewModel>,
                    AlternativeScreenStateComponentViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.GuestStateViewModel);


            bindingSet.Bind(GuestStateView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<FlexiMvvm.ValueConverters.VisibleGoneValueConverter>();
        }

        /// <summary>
        /// Maps each PageGroups item to its page fragment. Items that are not mode item view
        /// models, and unknown item types, yield null.
        /// </summary>
        private Fragment FragmentFactory(object arg)
        {
            if (arg is RecentsAndFavoritesModeItemViewModel recentsAndFavoritesModeItemViewModel)
            {
                switch (recentsAndFavoritesModeItemViewModel.ItemType)
                {
                    case RecentsAndFavoritesModeItemType.Favorites:
                        return new FavoriteProductsFragment();
                    case RecentsAndFavoritesModeItemType.RecentOrders:
                        return new RecentOrdersFragment();
                    default:
                        return default;
                }
            }

            return default;
        }

        /// <summary>
        /// Scroll state and scroll offset are not needed; only the final page selection matters.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        /// <summary>
        /// The selected page index goes to the view model unchanged, so swiping to the second page
        /// executes PageChangeCommand with 1.
        /// </summary>
        public void OnPageSelected(int position)
        {
            ViewModel.PageChangeCommand.Execute(position);
        }
    }
}
