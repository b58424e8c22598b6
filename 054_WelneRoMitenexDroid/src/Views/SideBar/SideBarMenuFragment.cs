/*
 * Shows the side-bar menu as an Android fragment and connects its views to a SideBarMenuViewModel
 * through FlexiMvvm bindings. OnCreateView inflates the layout, and OnViewCreated looks up each
 * view by id and caches it in a private property. Bind then wires taps to view-model commands and
 * wires texts, visibility and the loyalty bar to view-model properties. Bind reads the cached
 * properties, so it has to run after OnViewCreated has filled them. Until then they hold null.
 */
namespace WelneRo.Mitenex.Droid.Views.SideBar
{
    using Android.Graphics;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Commands;
    using FlexiMvvm.ValueConverters;
    using WelneRo.Framework.Views;
    using WelneRo.Mitenex.Droid.Views.Base;
    using WelneRo.Mitenex.Droid.Views.Shared.LoyaltyBar;
    using WelneRo.Mitenex.Presentation.ViewModels.SideBar;

    public class SideBarMenuFragment : BindableFragmentBase<SideBarMenuViewModel>
    {
        /// <summary>
        /// Each view property starts as default! only to satisfy nullable analysis. OnViewCreated
        /// gives it a real value, and reading it before then yields null.
        /// </summary>
        private View HeaderView { get; set; } = default!;

        private ImageButton CloseButton { get; set; } = default!;

        private ImageView AvatarImageView { get; set; } = default!;

        private TextView WelcomeTextView { get; set; } = default!;

        private TextView DescriptionTextView { get; set; } = default!;

        private View AuthorizedContainerView { get; set; } = default!;

        private Button MyRewardsButton { get; set; } = default!;

        private TextView MyRewardsCounterTextView { get; set; } = default!;

        private View UnauthorizedContainerView { get; set; } = default!;

        private Button LearnMoreButton { get; set; } = default!;

        private Button SignUpButton { get; set; } = default!;

        private Button LoginButton { get; set; } = default!;

        private Button HomeButton { get; set; } = default!;

        private Button MenuButton { get; set; } = default!;

        private Button FavoritesAndRecentsButton { get; set; } = default!;

        private Button ProfileAndSettingsButton { get; set; } = default!;

        private Button FAQsButton { get; set; } = default!;

        private Button HelpButton { get; set; } = default!;

        private Button FeedbackButton { get; set; } = default!;

        private Button CateringButton { get; set; } = default!;

        private Button PrivacyPolicyButton { get; set; } = default!;

        private Button TermsAndConditionsButton { get; set; } = default!;

        private Button CaliforniaPrivacyNoticeButton { get; set; } = default!;

        private Button DoNotSellMyInformationButton { get; set; } = default!;

        /// <summary>
        /// Wraps the loyalty-bar sub-view so it can receive its own view model through a binding
        /// instead of being filled directly by this fragment.
        /// </summary>
        private LoyaltyBarViewHolder LoyaltyBarViewHolder { get; set; } = default!;

        /// <summary>
        /// Creates the fragment with no arguments, so there is no bundle state to restore.
        /// </summary>
        public static SideBarMenuFragment NewInstance() => new SideBarMenuFragment();

        /// <summary>
        /// Passing container lets the layout's root params resolve against the parent. attachToRoot
        /// is false because the fragment manager attaches the returned view itself.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            => inflater.Inflate(Resource.Layout.fragment_sidebar_menu, container, false);

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The base call runs before the lookups so base-class setup on the view happens first.
            base.OnViewCreated(view, savedInstanceState);

            // The header needs only a click binding, so the untyped lookup is enough.
            HeaderView = view.FindViewById(Resource.Id.sideBarMenuHeaderView);
            CloseButton = view.FindViewById<ImageButton>(Resource.Id.sideBarMenuHeaderCloseButton);
            AvatarImageView = view.FindViewById<ImageView>(Resource.Id.sideBarMenuHeaderAvatarImage);
            WelcomeTextView = view.FindViewById<TextView>(Resource.Id.sideBarMenuWelcomeMessageText);
            DescriptionTextView = view.FindViewById<TextView>(Resource.Id.sideBarMenuWelcomeSubtextText);
            AuthorizedContainerView = view.FindViewById<View>(Resource.Id.sideBarMenuAuthorizedContainerView);
            MyRewardsButton = view.FindViewById<Button>(Resource.Id.myRewardsButton);
            // The bitwise OR adds the underline while keeping flags already set on the paint.
            // Plain assignment would clear them.
            MyRewardsButton.PaintFlags |= PaintFlags.UnderlineText;
            MyRewardsCounterTextView = view.FindViewById<TextView>(Resource.Id.myRewardsCounterTextView);
            UnauthorizedContainerView = view.FindViewById<View>(Resource.Id.sideBarMenuUnauthorizedContainerView);
            LearnMoreButton = view.FindViewById<Button>(Resource.Id.sideBarUnauthorizedLearnMoreButton);
            LearnMoreButton.PaintFlags |= PaintFlags.UnderlineText;
            SignUpButton = view.FindViewById<Button>(Resource.Id.sideBarUnauthorizedSignUpButton);
            SignUpButton.PaintFlags |= PaintFlags.UnderlineText;
            LoginButton = view.FindViewById<Button>(Resource.Id.sideBarUnauthorizedLoginButton);
            HomeButton = view.FindViewById<Button>(Resource.Id.homeButton);
            MenuButton = view.FindViewById<Button>(Resource.Id.menuButton);
            FavoritesAndRecentsButton = view.FindViewById<Button>(Resource.Id.favoritesAndRecentsButton);
            ProfileAndSettingsButton = view.FindViewById<Button>(Resource.Id.profileAndSettingsButton);
            FAQsButton = view.FindViewById<Button>(Resource.Id.faqsButton);
            HelpButton = view.FindViewById<Button>(Resource.Id.helpButton);
            FeedbackButton = view.FindViewById<Button>(Resource.Id.feedbackButton);
            CateringButton = view.FindViewById<Button>(Resource.Id.cateringButton);
            PrivacyPolicyButton = view.FindViewById<Button>(Resource.Id.privacyPolicyButton);
            TermsAndConditionsButton = view.FindViewById<Button>(Resource.Id.termsAndConditionsButton);
            CaliforniaPrivacyNoticeButton = view.FindViewById<Button>(Resource.Id.californiaPrivacyNoticeButton);
            DoNotSellMyInformationButton = view.FindViewById<Button>(Resource.Id.doNotSellMyInfoButton);
            // The holder takes the loyalty bar's root view rather than the whole fragment view.
            LoyaltyBarViewHolder = new LoyaltyBarViewHolder(view.FindViewById(Resource.Id.loyaltyBarMoving));
        }

        public override void Bind(BindingSet<SideBarMenuViewModel> bindingSet)
        {
            // Bindings declared by the base class are registered before this fragment's own
            // bindings.
            base.Bind(bindingSet);

            // Tapping anywhere on the header goes to rewards through a dedicated command, separate
            // from the parameterised command that MyRewardsButton uses.
            bindingSet.Bind(HeaderView).For(v => v.ClickBinding()).To(vm => vm.NavigateToRewardsCommand);

            bindingSet.Bind(CloseButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);

            bindingSet.Bind(WelcomeTextView).For(v => v.TextBinding()).To(vm => vm.WelcomeText);

            bindingSet.Bind(DescriptionTextView).For(v => v.TextBinding()).To(vm => vm.HeaderDescriptionText);

            bindingSet.Bind(LoyaltyBarViewHolder).For(v => v.SetViewModelBinding()).To(vm => vm.LoyaltyBar);

            // NavigateToItemCommand is shared by several buttons, and the fixed SideBarMenuItem
            // parameter tells the view model which destination to open.
            bindingSet.Bind(MyRewardsButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToItemCommand).WithCommandParameter(SideBarMenuItem.Rewards);

            bindingSet.Bind(LearnMoreButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToLearnMoreCommand);

            bindingSet.Bind(SignUpButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToSignUpCommand);

            bindingSet.Bind(LoginButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToLogInCommand);

            // Both containers follow the same IsGuest flag through converters of opposite sense.
            // For example, when IsGuest is true the signed-in container is hidden and the guest
            // container with learn-more, sign-up and login is shown.
            bindingSet.Bind(AuthorizedContainerView).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<InvertedVisibleGoneValueConverter>();

            bindingSet.Bind(UnauthorizedContainerView).For(v => v.VisibilityBinding()).To(vm => vm.IsGuest).WithConversion<VisibleGoneValueConverter>();

            // RewardsCount is bound twice, once for the counter's visibility and once for its
            // text, so a single change in the view model updates both.
            bindingSet.Bind(MyRewardsCounterTextView).For(v => v.VisibilityBinding()).To(vm => vm.RewardsCount).WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(MyRewardsCounterTextView).For(v => v.TextBinding()).To(vm => vm.RewardsCount);

            // Navigate to menu screens
            bindingSet.Bind(HomeButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToItemCommand).WithCommandParameter(SideBarMenuItem.Home);

            // Like Home, this button reuses NavigateToItemCommand with its own enum value.
            bindingSet.Bind(MenuButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToItemCommand).WithCommandParameter(SideBarMenuItem.Menu);

            // The enum member name differs in word order from the button name, but the binding
            // pairs them directly.
            bindingSet.Bind(FavoritesAndRecentsButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToItemCommand).WithCommandParameter(SideBarMenuItem.RecentsAndFavorites);

            bindingSet.Bind(ProfileAndSettingsButton).For(v => v.ClickBinding()).To(vm => vm.NavigateToItemCommand).WithCommandParameter(SideBarMenuItem.ProfileAndSettings);

            // From here on, each button has its own command, so no command parameter is passed.
            bindingSet.Bind(FAQsButton).For(v => v.ClickBinding()).To(vm => vm.ShowFAQsCommand);

            bindingSet.Bind(HelpButton).For(v => v.ClickBinding()).To(vm => vm.ShowHelpCommand);

            bindingSet.Bind(FeedbackButton).For(v => v.ClickBinding()).To(vm => vm.ShowFeedbackCommand);

            // Catering uses its own Show command rather than the parameterised navigation command.
            bindingSet.Bind(CateringButton).For(v => v.ClickBinding()).To(vm => vm.ShowCateringCommand);
            // The legal links each bind to a separate command, and this group runs through the end
            // of the method.
            bindingSet.Bind(PrivacyPolicyButton).For(v => v.ClickBinding()).To(vm => vm.ShowPrivacyPolicyCommand);

            bindingSet.Bind(TermsAndConditionsButton).For(v => v.ClickBinding()).To(vm => vm.ShowTermsAndConditionsCommand);

            bindingSet.Bind(CaliforniaPrivacyNoticeButton).For(v => v.ClickBinding()).To(vm => vm.ShowCaliforniaPrivacyNoticeCommand);

            // This is the last binding, and it is registered only when Bind is called with a set
            // built for this fragment's view model.
            bindingSet.Bind(DoNotSellMyInformationButton).For(v => v.ClickBinding()).To(vm => vm.ShowDoNotSellMyInfoCommand);
        }
    }
}
