/*
 * Builds the rewards screen by inflating its layout, pointing a horizontal tab list and a
 * ViewPager at the same PageGroups collection, and binding the toolbar title, order bar, guest
 * state and activity indicator to RewardsViewModel. OnCreateView must run before Bind, because
 * Bind uses the views and adapters that OnCreateView stores in properties. Tab clicks go to
 * SelectRewardModeCommand, and the view model's SelectedItemIndex drives which page is shown.
 * Pager pages are built by FragmentFactory from the page group items.
 */
using System;
using System.Linq.Expressions;
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Droid.Views.Shared.AppBarLayout;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Object = Java.Lang.Object;

namespace WelneRo.BrilaRex.Droid.Views.Rewards
{
    [Theme(Desired = "Rewards")]
    public class RewardsFragment : BindableFragmentBase<RewardsViewModel, WelneRo.Framework.Presentation.Views.Rewards.RewardsParameters>
    {
        private CustomAppBarLayout CustomAppBarLayout { get; set; }

        public RecyclerView TabsRewardRecyclerView { get; private set; }

        private TabsRewardsRecyclerViewAdapter TabsRecyclerViewAdapter { get; set; }

        private FragmentPagerObservableAdapter PagerAdapter { get; set; }

        private ViewPager ViewPager { get; set; }

        private OrderBarViewHolder OrderBarViewHolder { get; set; }

        private View RewardsGuestStateContainerView { get; set; }

        public AlternativeScreenStateComponentViewHolder RewardsEmptyStateViewHolder { get; private set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Puts the parameters into the Arguments bundle instead of a constructor, because Android
        /// recreates fragments through the parameterless constructor and restores Arguments.
        /// </summary>
        public static RewardsFragment NewInstance(WelneRo.Framework.Presentation.Views.Rewards.RewardsParameters parameters)
        {
            var bundle = new Bundle();
            bundle.PutParameters(parameters);

            var fragment = new RewardsFragment
            {
                Arguments = bundle
            };

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view;
            // Uses the theme resolved for this fragment when one exists, otherwise the layout's
            // default; attachToRoot is false because the fragment host attaches the returned view
            // itself.
            if (ThemeManager.TryGetTheme(this, out var themeId))
            {
                view = inflater.Inflate(Resource.Layout.Rewards_fragment, container, false, themeId);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.Rewards_fragment, container, false);
            }

            CustomAppBarLayout = view.FindViewById<CustomAppBarLayout>(Resource.Id.customAppBarLayout);
            Utils.AppCompatActivityExtensions.AdjustToolbar(Activity as AndroidX.AppCompat.App.AppCompatActivity, CustomAppBarLayout.Toolbar);

            // Pages are child fragments of this fragment, so they live in ChildFragmentManager;
            // FragmentFactory turns each bound item into its page fragment.
            PagerAdapter = new FragmentPagerObservableAdapter(ChildFragmentManager, FragmentFactory);
            ViewPager = view.FindViewById<ViewPager>(Resource.Id.rewardsViewPager);
            ViewPager.Adapter = PagerAdapter;

            TabsRewardRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.tabsRewardRecyclerView);

            TabsRecyclerViewAdapter = new TabsRewardsRecyclerViewAdapter(TabsRewardRecyclerView);

            // Not reversed, so tabs are laid out in the order of the bound PageGroups.
            TabsRewardRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            TabsRewardRecyclerView.SetAdapter(TabsRecyclerViewAdapter);

            var orderBarLayout = view.FindViewById(Resource.Id.orderBarLayout);
            OrderBarViewHolder = new OrderBarViewHolder(orderBarLayout);

            RewardsGuestStateContainerView = view.FindViewById(Resource.Id.rewardsGuestStateContainerView);
            var rewardsEmptyScreenStateComponent = view.FindViewById<AlternativeScreenStateComponent>(Resource.Id.rewardsGuestStateComponent);
            RewardsEmptyStateViewHolder = new AlternativeScreenStateComponentViewHolder(rewardsEmptyScreenStateComponent);

            var activityIndicatorView = view.FindViewById<ActivityIndicatorView>(Resource.Id.rewardsActivityIndicatorView);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            return view;
        }

        /// <summary>
        /// Every target here is a property assigned in OnCreateView, so binding earlier would hit
        /// null views.
        /// </summary>
        public override void Bind(BindingSet<RewardsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Content

            bindingSet.Bind(CustomAppBarLayout.ToolbarTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            // The tab list and the pager bind to the same PageGroups collection, so they show the
            // same set of groups.
            bindingSet.Bind(TabsRecyclerViewAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.PageGroups);

            bindingSet.Bind(TabsRecyclerViewAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.SelectRewardModeCommand);

            bindingSet.Bind(PagerAdapter)
                .For(v => v.ItemsBinding())
                .To(vm => vm.PageGroups);

            // Moving the pager and reporting page selection both go through SelectedItemIndex; for
            // example, a tab click runs SelectRewardModeCommand, and the shown page follows the
            // index the view model then holds.
            bindingSet.Bind(ViewPager)
                .For(v => v.SetCurrentItemAndPageSelectedBinding())
                .To(vm => vm.SelectedItemIndex);

            bindingSet.Bind(OrderBarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderBar);

            bindingSet.Bind(RewardsEmptyStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.GuestStateViewModel);

            // The same IsGuest flag drives three views: the guest container uses one converter,
            // while the tabs and pager use its inverted form, so they switch in the opposite way
            // to it.
            bindingSet.Bind(RewardsGuestStateContainerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(TabsRewardRecyclerView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<InvertedVisibleGoneValueConverter>();

            bindingSet.Bind(ViewPager)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsGuest)
                .WithConversion<InvertedVisibleGoneValueConverter>();

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);
        }

        /// <summary>
        /// Maps a page group item to its page by ItemType: RewardPoints gives a reward points
        /// fragment, and SpecialOffers gives a special offers fragment. Any other type, or an
        /// argument that is not a RewardsModeItemViewModel, returns null.
        /// </summary>
        private Fragment FragmentFactory(object arg)
        {
            if (arg is RewardsModeItemViewModel item)
            {
                switch (item.ItemType)
                {
                    case RewardsModeItemType.RewardPoints:
                        return new RewardsPoints.RewardPointsFragment();
                    case RewardsModeItemType.SpecialOffers:
                        return new SpecialOffers.SpecailOffersFragment();
                    default:
                        return null;
                }
            }

            return null;
        }
    }
}
