/*
 * Shows the side bar menu: inflates its layout, finds a close button and a set of menu buttons
 * inside a NavigationView, and binds each button's click to a command on SideBarMenuViewModel.
 * OnCreateView inflates the layout, OnViewCreated stores the found views in private properties,
 * and Bind wires those properties to commands. Bind reads the properties that OnViewCreated fills,
 * so the lookups must have run before the bindings are applied.
 */
using System.Linq.Expressions;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using Google.Android.Material.Navigation;

namespace WelneRo.BrilaRex.Droid.Views.SideBar
{
    public class SideBarMenuFragment : WelneRo.Framework.Presentation.Views.BindableFragmentBase<SideBarMenuViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Sets the inherited IgnoreViewAnalyticsTracking flag to true for this fragment before
            // its view is returned.
            IgnoreViewAnalyticsTracking = true;
            // Passing false for attachToRoot leaves attaching to the fragment manager; the
            // container only supplies layout parameters for the inflated root.
            return inflater.Inflate(Resource.Layout.side_bar_menu_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The base setup runs first, before any view lookups.
            base.OnViewCreated(view, savedInstanceState);

            // The buttons are searched inside the NavigationView's subtree rather than the whole
            // fragment view, so their ids must be in that part of the layout; FindViewById returns
            // null when an id is not found there.
            NavigationView = view.FindViewById<NavigationView>(Resource.Id.side_bar_menu_navigationView);
            SideBarMenuCloseButton = NavigationView.FindViewById<ImageButton>(Resource.Id.side_bar_menu_close_button);
            SideBarMenuHomeButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_home_button);
            SideBarMenuProfileAndSettingsButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_user_profile_and_settings_button);
            SideBarMenuOurMenuButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_our_menu_button);
            SideBarMenuRewardsButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_rewards_button);
            SideBarMenuFavoritesAndRecentsButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_favorites_and_recent_button);
            SideBarMenuFeedbackButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_feedback_button);
            SideBarMenuFaqButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_faq_button);
            SideBarMenuCateringButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_catering_button);
            SideBarMenuPolicyButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_policy_button);
            SideBarMenuTermsButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_terms_button);
            SideBarMenuConsumerPrivacyActButton =
                NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_consumer_privacy_act_button);
            SideBarDoNotSellInfoButton = NavigationView.FindViewById<Button>(Resource.Id.side_bar_menu_do_not_sell_info_button);
        }

        /// <summary>
        /// Seven navigation buttons share NavigateToItemCommand and differ only in the
        /// SideBarMenuItem passed as command parameter; the close button and the remaining five
        /// buttons each go to their own command without a parameter.
        /// </summary>
        public override void Bind(BindingSet<SideBarMenuViewModel> bindingSet)
        {
            // Keeps any bindings set up by the base class before adding this fragment's own.
            base.Bind(bindingSet);

            // The close button is an ImageButton rather than a Button, but it is bound the same
            // way through ClickBinding.
            bindingSet.Bind(SideBarMenuCloseButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.CloseMenuCommand);

            // For example, tapping Home executes NavigateToItemCommand with SideBarMenuItem.Home
            // as its parameter.
            bindingSet.Bind(SideBarMenuHomeButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToItemCommand)
                      .WithCommandParameter(SideBarMenuItem.Home);

            bindingSet.Bind(SideBarMenuProfileAndSettingsButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToItemCommand)
                      .WithCommandParameter(SideBarMenuItem.ProfileAndSettings);

            bindingSet.Bind(SideBarMenuOurMenuButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToItemCommand)
                      .WithCommandParameter(SideBarMenuItem.Menu);

            bindingSet.Bind(SideBarMenuRewardsButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToItemCommand)
                      .WithCommandParameter(SideBarMenuItem.Rewards);

            bindingSet.Bind(SideBarMenuFavoritesAndRecentsButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToItemCommand)
                      .WithCommandParameter(SideBarMenuItem.RecentsAndFavorites);

            bindingSet.Bind(SideBarMenuFeedbackButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToItemCommand)
                      .WithCommandParameter(SideBarMenuItem.Feedback);

            bindingSet.Bind(SideBarMenuFaqButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToItemCommand)
                      .WithCommandParameter(SideBarMenuItem.Faq);

            // From here on each button has a dedicated command on the view model, so no command
            // parameter is attached.
            bindingSet.Bind(SideBarMenuCateringButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ShowInterestedInCateringCommand);

            bindingSet.Bind(SideBarMenuPolicyButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ShowPrivacyPolicyCommand);

            bindingSet.Bind(SideBarMenuTermsButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ShowTermsAndConditionsCommand);

            bindingSet.Bind(SideBarMenuConsumerPrivacyActButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ShowConsumerPrivacyActCommand);

            bindingSet.Bind(SideBarDoNotSellInfoButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.ShowDoNotSellInfoCommand);

        }

        #region Properties

        /// <summary>
        /// Parent of every button looked up below; it is null until OnViewCreated sets it.
        /// </summary>
        private NavigationView NavigationView { get; set; }

        /// <summary>
        /// These view properties are assigned in OnViewCreated and only read in Bind.
        /// </summary>
        private ImageButton SideBarMenuCloseButton { get; set; }

        private Button SideBarMenuHomeButton { get; set; }

        private Button SideBarMenuProfileAndSettingsButton { get; set; }

        private Button SideBarMenuOurMenuButton { get; set; }

        private Button SideBarMenuRewardsButton { get; set; }

        private Button SideBarMenuFavoritesAndRecentsButton { get; set; }

        private Button SideBarMenuFeedbackButton { get; set; }

        private Button SideBarMenuFaqButton { get; set; }

        private Button SideBarMenuCateringButton { get; set; }

        private Button SideBarMenuPolicyButton { get; set; }

        private Button SideBarMenuTermsButton { get; set; }

        private Button SideBarMenuConsumerPrivacyActButton { get; set; }

        /// <summary>
        /// Unlike its neighbours, this name has no Menu part; it holds the button with id
        /// side_bar_menu_do_not_sell_info_button.
        /// </summary>
        private Button SideBarDoNotSellInfoButton { get; set; }

        #endregion
    }
}
