/*
 * Hosts the submenu screen, made up of a toolbar title, a grid of product cells grouped under
 * headers, an order bar and an activity indicator. NewInstance stores SubmenuParameters in the
 * fragment's Arguments. OnCreateView inflates the layout, builds the adapter, grid layout manager
 * and view holders, and keeps them in properties. Bind then connects those same objects to
 * SubmenuViewModel, so it depends on OnCreateView having run first.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.RecyclerViewControls;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using WelneRo.BrilaRex.Droid.Utils;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.BrilaRex.Droid.Views.Submenu
{
    public class SubmenuFragment : BindableFragmentBase<SubmenuViewModel, SubmenuParameters>
    {
        #region Properties

        private RecyclerView SubmenuRecyclerView { get; set; }
        private SubmenuAdapter SubmenuAdapter { get; set; }
        private OrderBarViewHolder OrderBarViewHolder { get; set; }
        private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        #endregion

        #region Init

        /// <summary>
        /// Parameters travel in Arguments instead of constructor fields because Android restores
        /// Arguments when it recreates a fragment.
        /// </summary>
        public static SubmenuFragment NewInstance(SubmenuParameters parameters)
        {
            var fragment = new SubmenuFragment();

            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            fragment.Arguments = bundle;
            return fragment;
        }

        #endregion

        #region Fragment Lyfecle
        CustomAppBarLayout _customAppBarLayout;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            View rootView = inflater.Inflate(Resource.Layout.fragment_submenu,
                                            container,
                                            false /* attachToRoot */);

            // The cast that follows throws unless the host activity is an AppCompatActivity. The
            // app bar's toolbar is then handed to AdjustToolbar.
            _customAppBarLayout = rootView.FindViewById<CustomAppBarLayout>(Resource.Id.appbar);
            ((AndroidX.AppCompat.App.AppCompatActivity)Activity).AdjustToolbar(_customAppBarLayout.Toolbar);

            SubmenuRecyclerView = rootView.FindViewById<RecyclerView>(Resource.Id.submenu);

            // ItemsContext receives the fragment's SubmenuViewModel, which is the context type the
            // cell view holders declare.
            SubmenuAdapter = new SubmenuAdapter(SubmenuRecyclerView)
            {
                ItemsContext = ViewModel
            };

            // The column width comes from submenu_grid_column_width, the same dimension
            // SubmenuProductItemViewHolder requests as the thumbnail width. The span-size lookup
            // receives the adapter so that span sizes can depend on its rows.
            var toppingAnchorsLayoutManager = new AutofitGridLayoutManager(this.Context, Resource.Dimension.submenu_grid_column_width);
            toppingAnchorsLayoutManager.SetSpanSizeLookup(
                new PlainHeaderGroupSpanSize(
                    SubmenuAdapter
                ));

            SubmenuRecyclerView.SetAdapter(SubmenuAdapter);
            SubmenuRecyclerView.SetLayoutManager(toppingAnchorsLayoutManager);

            View orderBar = rootView.FindViewById(Resource.Id.orderBarLocation);
            OrderBarViewHolder = new OrderBarViewHolder(orderBar);

            var activityIndicatorView = rootView.FindViewById<ActivityIndicatorView>(Resource.Id.vShowItemsActivityIndicator);
            ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(
                                                activityIndicatorView,
                                                rootView);

            return rootView;
        }
        #endregion

        #region BindableFragmentBase

        /// <summary>
        /// Uses _customAppBarLayout, SubmenuAdapter and the view holders created in OnCreateView,
        /// all of which are null until that method has run.
        /// </summary>
        public override void Bind(BindingSet<SubmenuViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView)
                        .For(v => v.TextBinding())
                        .To(vm => vm.Title);


            bindingSet.Bind(SubmenuAdapter)
                     .For(v => v.GroupedItemsBinding())
                     .To(vm => vm.CategoryGroupingItems);

            // A tap on a product cell invokes ProductItemSelectedCommand.
            bindingSet.Bind(SubmenuAdapter)
                     .For(v => v.ItemClickedBinding())
                     .To(vm => vm.ProductItemSelectedCommand);

            // The order bar and activity indicator holders receive their view models through
            // SetViewModelBinding, so a new OrderBar or ActivityIndicatorViewModel value is passed
            // on to them.
            bindingSet.Bind(OrderBarViewHolder)
                      .For(v => v.SetViewModelBinding())
                      .To(vm => vm.OrderBar);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }
        #endregion
    }
}
