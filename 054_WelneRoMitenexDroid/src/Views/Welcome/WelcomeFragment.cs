/*
 * Hosts the welcome screen by inflating a layout with a RecyclerView, an order bar, an activity
 * indicator and an error/guest state view. Each view is wrapped in a holder and bound to
 * WelcomeViewModel properties and commands. The view model drives scrolling through two
 * interactions that the fragment subscribes to, and public methods let other code open the menu or
 * go back to the top. The views and the adapter are set up in OnViewCreated, and both Bind and the
 * scroll methods depend on them.
 */
using WelneRo.Framework;
using static WelneRo.Framework.Presentation.Views.ActivityExtensions;
using System;
using AndroidX.RecyclerView.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Views;
using EmptyStateView = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateView;
using EmptyStateViewHolder = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateViewHolder;
using WelneRo.Framework.Utils;
using WelneRo.Mitenex.Droid.Views.Base;
using WelneRo.Mitenex.Droid.Views.Shared.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using WelneRo.Mitenex.Droid;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Droid.Views.Welcome
{
    public class WelcomeFragment : BindableFragmentBase<WelcomeViewModel, WelcomeParameters>
    {
        private TextView _titleTextView;
        /// <summary>
        /// Looked up from the fragment's View on first use and then cached. NotNull checks the
        /// result of the toolbar_title lookup.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView = View.FindViewById<TextView>(Resource.Id.toolbar_title).NotNull(nameof(TitleTextView)));

        private RecyclerView WelcomeRecyclerView { get; set; }
        private WelcomeAdapter WelcomeAdapter { get; set; }
        private CustomStaggeredGridLayoutManager WelcomeLayoutManager { get; set; }
        private OrderBarViewHolder OrderBarViewHolder { get; set; }
        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }
        private EmptyStateViewHolder ErrorGuestStateViewHolder { get; set; }

        public static WelcomeFragment NewInstance()
        {
            return new WelcomeFragment();
        }

        /// <summary>
        /// The parameters go into the argument Bundle, which Android keeps when it recreates the
        /// fragment. The parameterless overload leaves Arguments unset.
        /// </summary>
        public static WelcomeFragment NewInstance(WelcomeParameters parameters)
        {
            var args = new Bundle();
            args.PutParameters(parameters);

            return new WelcomeFragment { Arguments = args };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // This flag is needed for OnCreateOptionsMenu to be called, so the welcome_menu items
            // appear.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.welcome_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            WelcomeRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.welcome_recyclerview).NotNull(nameof(WelcomeRecyclerView));
            OrderBarViewHolder = new OrderBarViewHolder(view.FindViewById(Resource.Id.order_bar_view).NotNull(nameof(OrderBarViewHolder)));
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(view.FindViewById<ActivityIndicatorView>(Resource.Id.activity_indicator_view).NotNull(nameof(ActivityIndicatorViewHolder)));
            ErrorGuestStateViewHolder = new EmptyStateViewHolder(view.FindViewById<EmptyStateView>(Resource.Id.welcome_error_guest_state_view).NotNull(nameof(ErrorGuestStateViewHolder)));

            WelcomeAdapter = new WelcomeAdapter(WelcomeRecyclerView)
            {
                ItemsContext = ViewModel
            };
            WelcomeRecyclerView.SetAdapter(WelcomeAdapter);

            // One span in vertical orientation turns the staggered grid into a single column.
            // Adapter position 0 is then the top cell, and position 1 is the next cell, which
            // ScrollToMenu targets.
            WelcomeLayoutManager = new CustomStaggeredGridLayoutManager(Activity, 1, StaggeredGridLayoutManager.Vertical);
            WelcomeRecyclerView.SetLayoutManager(WelcomeLayoutManager);
            // Each interaction request from the view model is routed to the matching scroll method
            // below.
            ViewModel.ScrollToHomeInteraction.RequestedWeakSubscribe(ScrollToHomeInteraction_Requested);
            ViewModel.ScrollToMenuInteraction.RequestedWeakSubscribe(ScrollToMenuInteraction_Requested);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs each time the fragment resumes, resetting the toolbar and blanking its title so
            // a title left by another screen does not stay.
            Activity.AdjustToolbar(Resource.Id.toolbar, false);
            TitleTextView.Text = string.Empty;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.welcome_menu, menu);
        }

        /// <summary>
        /// Runs the menu command first and then scrolls the list to the menu section.
        /// </summary>
        public void ShowMenu()
        {
            ViewModel.OpenMenuCommand.Execute();
            ScrollToMenu();
        }

        public void ScrollToMenu()
        {
            // Does nothing when IsAlive returns false, so an interaction request that arrives late
            // is ignored.
            if (WelcomeLayoutManager.IsAlive())
            {
                // Scrolls to position 1, passing as the offset the
                // welcome_my_mitenex_header_height dimension converted to pixels.
                var offset = ResourcesHelper.GetDimensionInPixels(Resource.Dimension.welcome_my_mitenex_header_height);

                WelcomeLayoutManager.SmoothScrollToPositionWithOffset(1, offset);
            }
        }

        public void ScrollToHome()
        {
            if (WelcomeRecyclerView.IsAlive())
            {
                WelcomeRecyclerView.SmoothScrollToPosition(0);
            }
        }

        /// <summary>
        /// Bind reads the adapter and holders assigned in OnViewCreated, so they must already be
        /// set when it runs.
        /// </summary>
        public override void Bind(BindingSet<WelcomeViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(WelcomeAdapter)
                .For(v => v.GroupedItemsBinding())
                .To(vm => vm.WelcomeItems);

            bindingSet.Bind(OrderBarViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.OrderBar);

            // Clicks on list items run NavigateToProductDetailsCommand.
            bindingSet.Bind(WelcomeAdapter)
                .For(v => v.ItemClickedBinding())
                .To(vm => vm.NavigateToProductDetailsCommand);

            bindingSet.Bind(ActivityIndicatorViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ActivityIndicatorViewModel);

            bindingSet.Bind(ErrorGuestStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.ErrorGuestState);
        }

        /// <summary>
        /// Handlers for the view model's two interactions. The sender and event arguments are
        /// ignored.
        /// </summary>
        private void ScrollToHomeInteraction_Requested(object sender, EventArgs e)
        {
            ScrollToHome();
        }

        private void ScrollToMenuInteraction_Requested(object sender, EventArgs e)
        {
            ScrollToMenu();
        }
    }
}
