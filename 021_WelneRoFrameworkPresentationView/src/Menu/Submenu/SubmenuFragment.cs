/*
 * Hosts the submenu screen, driven by SubmenuViewModel: a titled toolbar with a back action, a
 * grid of category headers and products, an order bar and an activity indicator. NewInstance
 * stores SubmenuParameters in the fragment's arguments. OnCreateView inflates the layout, using a
 * resolved theme when there is one, and builds the adapter, the grid layout manager and the child
 * view holders. Bind then connects those objects to view model properties and commands, so it
 * depends on OnCreateView having created them.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FFImageLoading.Platform;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using AndroidX.RecyclerView.Widget;
using Xamarin.Essentials;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
    [Theme(Desired = "Menu")]
    public class SubmenuFragment : BindableFragmentBase<SubmenuViewModel, SubmenuParameters>
    {
        private TextView _titleTextView;
        /// <summary>
        /// Looked up on first use and then cached; because it reads View, it works only once the
        /// fragment's view exists.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = View.FindViewById<TextView>(Resource.Id.submenu_title_textview).NotNull(nameof(TitleTextView)));

        private RecyclerView SubmenuRecyclerView { get; set; }
        private SubmenuAdapter SubmenuAdapter { get; set; }
        private OrderBarViewHolder OrderBarViewHolder { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        public static SubmenuFragment NewInstance(SubmenuParameters parameters)
        {
            var fragment = new SubmenuFragment();
            var bundle = new Bundle();
            // The parameters travel in the Arguments bundle, which Android keeps when it recreates
            // the fragment, rather than in fields set on this instance.
            bundle.PutParameters(parameters);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag, Android does not call OnCreateOptionsMenu for this fragment, and
            // the submenu_options menu would not be inflated.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view;
            // When the theme manager resolves a theme for this fragment, the layout is inflated
            // with it; otherwise the default inflation is used.
            if (ThemeManager.TryGetTheme(this, out var theme))
            {
                view = inflater.Inflate(Resource.Layout.fragment_submenu, container, false, theme);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.fragment_submenu, container, false);
            }

            SubmenuRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.submenu_recycler_view);

            SubmenuAdapter = new SubmenuAdapter(SubmenuRecyclerView)
            {
                ItemsContext = ViewModel
            };

            // Columns are sized from size20_5x, the same dimension SubmenuProductItemViewHolder
            // requests as its image width; the span lookup is built from the same adapter that the
            // list uses.
            var gridLayoutManager = new AutoFitGridLayoutManager(Context, Resource.Dimension.size20_5x);
            gridLayoutManager.SetSpanSizeLookup(new AutoFitSpanSizeLookup(SubmenuAdapter));
            SubmenuRecyclerView.SetAdapter(SubmenuAdapter);
            SubmenuRecyclerView.SetLayoutManager(gridLayoutManager);

            var locationBarView = view.FindViewById(Resource.Id.submenu_location_bar);
            OrderBarViewHolder = new OrderBarViewHolder(locationBarView);

            var activityIndicator = view.FindViewById<ActivityIndicatorView>(Resource.Id.submenu_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicator);

            return view;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.submenu_options, menu);
        }

        public override void OnStart()
        {
            base.OnStart();

            Activity.AdjustToolbar(Resource.Id.submenu_toolbar, true);
        }

        public override void Bind(BindingSet<SubmenuViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView).For(v => v.TextBinding()).To(vm => vm.Title);
            // Selecting the Home options item runs BackCommand.
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                .To(vm => vm.BackCommand);
            bindingSet.Bind(SubmenuAdapter).For(v => v.GroupedItemsBinding()).To(vm => vm.CategoryGroupingItems);
            bindingSet.Bind(SubmenuAdapter).For(v => v.ItemClickedBinding()).To(vm => vm.ProductItemSelectedCommand);
            // The explicit type arguments bind the order bar holder through its
            // IViewHolder<OrderBarViewModel> interface.
            bindingSet.Bind(OrderBarViewHolder).For<IViewHolder<OrderBarViewModel>, OrderBarViewModel>(v => v.SetViewModelBinding())
                .To(vm => vm.OrderBar);
            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
