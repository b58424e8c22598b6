/*
 * Hosts the rewards screen as a fragment with a toolbar, a rewards list, an order bar and an
 * activity indicator, all bound to a RewardsViewModel. NewInstance stores the screen parameters in
 * the fragment arguments. OnCreateView inflates the layout with a theme style when one is found.
 * OnViewCreated then looks up the views and builds the adapter and holders. Bind connects those
 * objects to view model properties, so it relies on them being set first. OnStart sets up the
 * toolbar and title.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.SideBar;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Droid.Views.Shared.EmptyState;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState;
using AndroidX.Fragment.App;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    /// <summary>
    /// Names the theme that ThemeManager.TryGetTheme looks up in OnCreateView.
    /// </summary>
    [Theme(Desired = "Rewards")]
    public class RewardsFragment : BindableFragmentBase<RewardsViewModel, RewardsParameters>
    {
        private TextView _titleTextView;
        /// <summary>
        /// Found on first use and then cached, so it needs View to exist. NotNull is applied to the
        /// result of the lookup.
        /// </summary>
        private TextView TitleTextView =>
            _titleTextView ??= View.FindViewById<TextView>(Resource.Id.rewards_toolbar_title).NotNull();
        
        private RecyclerView RewardsRecyclerView { get; set; }
        private RewardsAdapter RewardsAdapter { get; set; }

        private OrderBarViewHolder OrderBarViewHolder { get; set; }

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        /// <summary>
        /// Parameters travel in the arguments Bundle rather than a constructor, so they are kept
        /// when the system recreates the fragment.
        /// </summary>
        public static RewardsFragment NewInstance(RewardsParameters parameters)
        {
            Bundle arguments = new Bundle();

            arguments.PutParameters(parameters);

            RewardsFragment fragment = new RewardsFragment
                {
                    Arguments = arguments
                };

            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Without this flag the fragment never gets OnCreateOptionsMenu or
            // OnPrepareOptionsMenu calls.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // When the theme has a style, that style resource is passed to the inflate call;
            // otherwise the layout is inflated without one.
            if (ThemeManager.TryGetTheme(this, out Int32 styleResId))
            {
                return inflater.Inflate(Resource.Layout.fragment_rewards, container, false, styleResId);
            }

            return inflater.Inflate(Resource.Layout.fragment_rewards, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            RewardsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.rewards_recyclerview);
            OrderBarViewHolder = new OrderBarViewHolder(view.FindViewById(Resource.Id.rewards_order_bar));
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(
                view.FindViewById<ActivityIndicatorView>(Resource.Id.rewards_indicator_view).NotNull());
            // ItemsContext is set to the fragment's view model. Bind later reads RewardsAdapter,
            // OrderBarViewHolder and ActivityIndicatorViewHolder, so all three must be assigned
            // here first.
            RewardsAdapter = new RewardsAdapter(RewardsRecyclerView)
                             {
                                ItemsContext = ViewModel
                             };

            RewardsRecyclerView.SetAdapter(RewardsAdapter);
            RewardsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
        }

        public override void OnStart()
        {
            base.OnStart();

            // Runs on every start, so the toolbar and title are set again each time the fragment
            // becomes visible.
            Activity.AdjustToolbar(Resource.Id.rewards_toolbar, allowBackNavigation: true);

            TitleTextView.Text = Strings.Rewards_Title;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.rewards, menu);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            base.OnPrepareOptionsMenu(menu);

            IMenuItem menuItem = menu.FindItem(Resource.Id.action_menu);

            // The menu button is shown only when the host activity implements ISideBarActivity.
            // Elsewhere the item stays in the menu but is hidden.
            menuItem.SetVisible(Activity is ISideBarActivity);
        }

        public override void Bind(BindingSet<RewardsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The toolbar's Home (up) item runs NavigateBackCommand.
            bindingSet.Bind(this)
                      .For<IOptionsMenuSource, Object>(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home))
                      .To(vm => vm.NavigateBackCommand);

            // The adapter's items follow RewardsItems, and OnGetItemViewType decides how each one
            // is drawn.
            bindingSet.Bind(RewardsAdapter)
                      .For(v => v.ItemsBinding())
                      .To(vm => vm.RewardsItems);

            // Each holder receives its view model through SetViewModelBinding, taken from the
            // OrderBar and ActivityIndicatorViewModel properties.
            bindingSet.Bind(OrderBarViewHolder)
                      .For<IViewHolder<OrderBarViewModel>, OrderBarViewModel>(v => v.SetViewModelBinding())
                      .To(vm => vm.OrderBar);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                      .For<IViewHolder<ActivityIndicatorViewModel>, ActivityIndicatorViewModel>(v => v.SetViewModelBinding())
                      .To(vm => vm.ActivityIndicatorViewModel);
        }
    }
}
