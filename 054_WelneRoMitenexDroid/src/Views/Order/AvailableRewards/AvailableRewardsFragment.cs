/*
 * Shows a guest-dependent screen that lists the rewards a view model exposes, with an empty state,
 * a loading indicator and a button that opens the user's own rewards. OnCreateView inflates the
 * layout, using a theme from ThemeManager when one resolves. OnViewCreated finds the child views
 * and wraps some of them in holders and an adapter. Bind then ties those objects to view model
 * properties and commands, so it relies on OnViewCreated having run first.
 */
using Android.OS;
using Android.Views;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using EmptyStateView = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateView;
using EmptyStateViewHolder = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateViewHolder;
using WelneRo.Mitenex.Presentation.ViewModels.Order;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Fragment = AndroidX.Fragment.App.Fragment;
using Button = Android.Widget.Button;

namespace WelneRo.Mitenex.Droid.Views.Order.AvailableRewards;

[Theme(Desired = "Order")]
public class AvailableRewardsFragment : BindableFragmentBase<AvailableRewardsViewModel>
{
    /// <summary>
    /// Each of these view references stays null until OnViewCreated assigns it, and Bind reads all
    /// of them.
    /// </summary>
    private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
    private RecyclerView AvailableRewardsRecyclerView { get; set; }
    private AvailableRewardsAdapter AvailableRewardsRecyclerAdapter { get; set; }
    private EmptyStateViewHolder EmptyStateViewHolder { get; set; }
    private TextView DescriptionTextView { get; set; }
    private Button MyRewardsButton { get; set; }
    public static AvailableRewardsFragment NewInstance()
    {
        return new AvailableRewardsFragment();
    }

    public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        // Inflation passes attachToRoot false, so the host adds the returned view to the container
        // itself.
        var view = ThemeManager.TryGetTheme(this, out var themeResId)
            ? inflater.Inflate(Resource.Layout.fragment_available_rewards, container, false, themeResId)
            : inflater.Inflate(Resource.Layout.fragment_available_rewards, container, false);

        return view;
    }

    public override void OnViewCreated(View view, Bundle? savedInstanceState)
    {
        base.OnViewCreated(view, savedInstanceState);

        AvailableRewardsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.available_rewards_items_view)!;
        // The adapter holds the list view and gets the fragment's view model as its ItemsContext,
        // and only afterwards is it set on the list.
        AvailableRewardsRecyclerAdapter = new AvailableRewardsAdapter(AvailableRewardsRecyclerView)
        {
            ItemsContext = ViewModel
        };
        // Rewards are stacked top to bottom; false means the list is not laid out in reverse.
        AvailableRewardsRecyclerView.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Vertical, false));
        AvailableRewardsRecyclerView.SetAdapter(AvailableRewardsRecyclerAdapter);
        DescriptionTextView = view.FindViewById<TextView>(Resource.Id.available_rewards_description_textview)!;
        MyRewardsButton = view.FindViewById<Button>(Resource.Id.go_to_my_rewards_button)!;
        ActivityIndicatorViewHolder = new(view.FindViewById<ActivityIndicatorView>(Resource.Id.activity_indicator_view).NotNull())!;
        var emptyStateView = view.FindViewById<EmptyStateView>(Resource.Id.emptystate_view)!;
        EmptyStateViewHolder = new(emptyStateView);
        // The empty state background takes the current theme's surface variant color rather than a
        // fixed one.
        emptyStateView.SetBackgroundColor(Context.Theme.GetSurfaceVariant1Color()); 
    }

    public override void Bind(BindingSet<AvailableRewardsViewModel> bindingSet)
    {
        base.Bind(bindingSet);

        // List items follow the AvailableRewards collection.
        bindingSet
            .Bind(AvailableRewardsRecyclerAdapter)
            .For(v => v.ItemsBinding())
            .To(vm => vm.AvailableRewards);

        // The inverted converter shows the list opposite to how the empty state view model would
        // be shown, so the list and the empty state replace each other.
        bindingSet.Bind(AvailableRewardsRecyclerView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.EmptyStateViewModel)
            .WithConversion(new InvertedVisibleGoneValueConverter());

        bindingSet
            .Bind(EmptyStateViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.EmptyStateViewModel);

        bindingSet
            .Bind(DescriptionTextView)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.EmptyStateViewModel)
            .WithConversion(new InvertedVisibleGoneValueConverter());

        // Tapping the button runs DisplayRewardsCommand.
        bindingSet
            .Bind(MyRewardsButton)
            .For(v => v.ClickBinding())
            .To(vm => vm.DisplayRewardsCommand);

        bindingSet
            .Bind(ActivityIndicatorViewHolder)
            .For(v => v.SetViewModelBinding())
            .To(vm => vm.ActivityIndicatorViewModel);

        // The whole fragment view uses the inverted converter on IsGuest, so a guest user sees
        // nothing of this screen.
        bindingSet
            .Bind(View!)
            .For(v => v.VisibilityBinding())
            .To(vm => vm.IsGuest)
            .WithConversion(new InvertedVisibleGoneValueConverter());
    }
}
