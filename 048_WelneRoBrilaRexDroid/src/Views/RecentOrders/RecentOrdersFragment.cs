/*
 * Builds the recent orders screen and ties it to RecentOrdersViewModel. OnCreateView inflates the
 * layout, with a theme when ThemeManager supplies one. It then looks up the app bar, list, loading
 * indicator, empty and guest state panels and order bar, and wraps them in view holders or the
 * grouped adapter. Bind links each of these to a view model property, so it relies on the
 * properties that OnCreateView assigns. Three separate booleans, turned into Visible or Gone,
 * decide whether the list, the empty panel and the guest panel show.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.ActivityIndicator;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Droid.Views.RecentOrders;

public class RecentOrdersFragment : BindableFragmentBase<RecentOrdersViewModel, RecentOrdersParameters>
{
    private CustomAppBarLayout _customAppBarLayout;

    private RecyclerView RecentOrdersRecyclerView { get; set; }

    private RecentOrdersAdapter RecentOrdersAdapter { get; set; }

    private CoordinatorActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

    private View EmptyAlternativeScreenStateContainerView { get; set; }
    public AlternativeScreenStateComponentViewHolder EmptyStateViewHolder { get; private set; }

    private View GuestAlternativeScreenStateContainerView { get; set; }
    public AlternativeScreenStateComponentViewHolder GuestStateViewHolder { get; private set; }

    private OrderBarViewHolder OrderBarViewHolder { get; set; }

    /// <summary>
    /// The parameters travel in the fragment's Arguments bundle, so they survive when the system
    /// re-creates the fragment through its default constructor.
    /// </summary>
    public static RecentOrdersFragment NewInstance(RecentOrdersParameters parameters)
    {
        var args = new Bundle();
        args.PutParameters(parameters);
        return new RecentOrdersFragment { Arguments = args };
    }

    public override View OnCreateView(
        LayoutInflater inflater,
        ViewGroup container,
        Bundle savedInstanceState)
    {
        View view = null;
        // Both branches inflate the same layout; TryGetTheme decides only whether a theme is
        // passed to Inflate.
        if (ThemeManager.TryGetTheme(this, out var theme))
        {
            view = inflater.Inflate(Resource.Layout.RecentOrders_Fragment, container, false, theme);
        }
        else
        {
            view = inflater.Inflate(Resource.Layout.RecentOrders_Fragment, container, false);
        }

        _customAppBarLayout = view.FindViewById<CustomAppBarLayout>(Resource.Id.appBarLayout);
        // The toolbar is handed to the hosting activity; the cast yields null when the host is not
        // an AppCompatActivity.
        Utils.AppCompatActivityExtensions.AdjustToolbar(Activity as AndroidX.AppCompat.App.AppCompatActivity, _customAppBarLayout.Toolbar);

        RecentOrdersRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recentOrdersRecyclerView);

        // The adapter takes the view model as it stands at this point as its ItemsContext; this
        // class never reassigns it.
        RecentOrdersAdapter = new RecentOrdersAdapter(RecentOrdersRecyclerView)
        {
            ItemsContext = ViewModel
        };

        RecentOrdersRecyclerView.SetAdapter(RecentOrdersAdapter);
        // The default LinearLayoutManager stacks each order's header, product and footer rows
        // vertically, one after another.
        RecentOrdersRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

        var activityIndicatorV = view.FindViewById<ActivityIndicatorView>(Resource.Id.activityIndicator);
        ActivityIndicatorViewHolder = new CoordinatorActivityIndicatorViewHolder(activityIndicatorV, view);

        EmptyAlternativeScreenStateContainerView = view.FindViewById(Resource.Id.alternativeEmptyScreenStateContainer);
        var altEmptyV = view.FindViewById<AlternativeScreenStateComponent>(Resource.Id.alternativeEmptyScreenState);
        EmptyStateViewHolder = new AlternativeScreenStateComponentViewHolder(altEmptyV);

        GuestAlternativeScreenStateContainerView = view.FindViewById(Resource.Id.guestScreenStateContainer);
        var altGuestV = view.FindViewById<AlternativeScreenStateComponent>(Resource.Id.guestScreenState);
        GuestStateViewHolder = new AlternativeScreenStateComponentViewHolder(altGuestV);

        var orderBarVh = view.FindViewById(Resource.Id.orderBar);
        OrderBarViewHolder = new OrderBarViewHolder(orderBarVh);

        return view;
    }

    public override void Bind(BindingSet<RecentOrdersViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        bindingSet.Bind(_customAppBarLayout.ToolbarTitleTextView).For(v => v.TextBinding())
           .To(vm => vm.Title);

        // Each group in RecentOrders becomes a section. Groups of type RecentOrderItemViewModel
        // get the date header and the totals footer, and their RecentOrderProductItemViewModel
        // entries become product rows.
        bindingSet.Bind(RecentOrdersAdapter).For(v => v.GroupedItemsBinding()).To(vm => vm.RecentOrders);

        bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding())
             .To(vm => vm.ActivityIndicatorViewModel);
        bindingSet.Bind(EmptyStateViewHolder).For(v => v.SetViewModelBinding())
             .To(vm => vm.EmptyStateViewModel);
        bindingSet.Bind(GuestStateViewHolder).For(v => v.SetViewModelBinding())
             .To(vm => vm.GuestStateViewModel);

        // The three visibility bindings are independent. Nothing here stops the list, the empty
        // panel and the guest panel from showing at the same time, so that rule rests on the view
        // model's flags.
        bindingSet.Bind(RecentOrdersRecyclerView).For(v => v.VisibilityBinding())
            .To(vm => vm.IsRecentOrdersAvailable)
            .WithConversion<VisibleGoneValueConverter>();
        bindingSet.Bind(EmptyAlternativeScreenStateContainerView).For(v => v.VisibilityBinding())
            .To(vm => vm.IsHistoryEmpty)
            .WithConversion<VisibleGoneValueConverter>();
        bindingSet.Bind(GuestAlternativeScreenStateContainerView).For(v => v.VisibilityBinding())
            .To(vm => vm.IsGuest)
            .WithConversion<VisibleGoneValueConverter>();
        bindingSet.Bind(OrderBarViewHolder).For(v => v.SetViewModelBinding())
            .To(vm => vm.OrderBar);
    }
}
