/*
 * Rewards tab screen. NewInstance stores the parameters in Arguments, and OnCreateView inflates
 * rewards_fragment, caches its child views and sets the fixed receipt info texts. Bind then
 * connects those views to RewardsViewModel. Loading state, panel visibility, nested control view
 * models, and the footer, guest and receipt-link clicks all come from the view model, so this
 * class keeps only wiring. OnStart reports an openedRewards event through BritefenHelper, and two
 * handlers dismiss the terms and conditions bottom dialog and release its references.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Rewards.SubmitReceipt;
using WelneRo.ZalnoRel.Droid.Views.Rewards.TermsAndCoditions;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Containers;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Droid.Views.Shared.LoyaltyPoints;
using WelneRo.ZalnoRel.Droid.Views.Shared.Offers;
using WelneRo.ZalnoRel.Droid.Views.Shared.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints;
using WelneRo.ZalnoRel.Presentation.ViewModels.Offers;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using WelneRo.ZalnoRel.Infrastructure;
using View = Android.Views.View;
using LayoutInflater = Android.Views.LayoutInflater;
using LoyaltyPointsControl = WelneRo.ZalnoRel.Droid.Views.Shared.LoyaltyPoints.LoyaltyPointsControl;



namespace WelneRo.ZalnoRel.Droid.Views.Rewards
{
    public class RewardsFragment : BindableFragmentBase<RewardsViewModel, RewardsParameters>
    {
        #region Fields

        /// <summary>
        /// Wraps the loadingLayoutView frame; its loading state comes from
        /// ActivityIndicatorViewModel.IsLoading.
        /// </summary>
        private LoadingLayoutView _loadingView;
        private View _contentContainerView;

        private ViewGroup _userStateView;
        private RewardGuestStateView _guestStateView;

        private LoyaltyPointsControl _loyaltyPointControl;
        private Button _viewRewardsHistoryButton;
        private InfoFieldWithNavigateView _infoFieldReceiptView;
        private Button _startOrderButton;

        /// <summary>
        /// The terms dialog and its content are held only while the dialog is open and are cleared
        /// in TermsAndCoditionsDialogOnDismiss.
        /// </summary>
        private BottomOverlayDialog _termsAndCoditionsDialog;
        private RewardTermsAndCoditionsDialogContent _termsAndCoditionsDialogView;

        private MyOffersControl _myoffersControl;
        private RewardsContainerView _rewardsContainerView;
        private NestedScrollView _scrollview;
        private SubmitReceiptView _submitReceiptView;
        private UnlockGiftControl _unlockGiftControl;

        private IDisposable _termsAndCoditionsInteractionSubscription;
        /// <summary>
        /// Disposed when the terms dialog is dismissed.
        /// </summary>
        private IDisposable _termsAndCoditionsDismissSubscription;
        private RewardsFooterView _rewardsFooterView;

        #endregion

        #region Creation

        public static RewardsFragment NewInstance(RewardsParameters parameters)
        {
            var instance = new RewardsFragment();

            var fragmentParameters = new Bundle();
            fragmentParameters.PutParameters(parameters);

            // Arguments let Android restore the parameters if it recreates the fragment.
            instance.Arguments = fragmentParameters;

            return instance;
        }


        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment host attaches the returned view;
            // container only supplies layout parameters.
            var view = inflater.Inflate(Resource.Layout.rewards_fragment, container, attachToRoot: false);
            var loadingLayoutView = view.FindViewById<FrameLayout>(Resource.Id.loadingLayoutView);

            _loadingView = new LoadingLayoutView(loadingLayoutView);
            _scrollview = view.FindViewById<NestedScrollView>(Resource.Id.scrollview);

            _contentContainerView = view.FindViewById<View>(Resource.Id.contentContainer);

            _userStateView = view.FindViewById<ViewGroup>(Resource.Id.userStateView);
            _guestStateView = view.FindViewById<RewardGuestStateView>(Resource.Id.guestStateView);

            _loyaltyPointControl =
                view.FindViewById<LoyaltyPointsControl>(Resource.Id.loyaltyPointsControl);
            // Initialize puts the control into its Rewards mode here, during view creation, before
            // Bind hands it LoyaltyPointsViewModel.
            _loyaltyPointControl.Initialize(RewardLoyaltyControlType.Rewards);

            _startOrderButton = view.FindViewById<Button>(Resource.Id.startOrderButton);
            _rewardsContainerView = view.FindViewById<RewardsContainerView>(Resource.Id.rewardsContainerView);
            

            _submitReceiptView = view.FindViewById<SubmitReceiptView>(Resource.Id.submitReceiptView);
            _myoffersControl = view.FindViewById<MyOffersControl>(Resource.Id.rewardMyOffersControl);
            _unlockGiftControl = view.FindViewById<UnlockGiftControl>(Resource.Id.rewardUnlockGiftControl);
            _rewardsFooterView = view.FindViewById<RewardsFooterView>(Resource.Id.rewardFooterView);
            _infoFieldReceiptView = view.FindViewById<InfoFieldWithNavigateView>(Resource.Id.rewardInfoFieldReceiptView);
            // The receipt info field's title, description and link texts are fixed strings set
            // once here; only the link's click is bound later.
            _infoFieldReceiptView.SetTitleText(Common.Resources.Strings.Rewards_Info_Field_Receipt_Title_Text);
            _infoFieldReceiptView.SetDescriptionText(Common.Resources.Strings.Rewards_Info_Field_Receipt_Description_Text);
            _infoFieldReceiptView.SetTextLinkText(Common.Resources.Strings.Rewards_Info_Field_Receipt_Text_Link_Text);
            return view;
        }

        public override void OnStart()
        {
            base.OnStart();

            // This runs on every start, so returning to the screen reports openedRewards again,
            // not only on first creation.
            BritefenHelper.Engage("openedRewards", null);
        }

        public override void Bind(BindingSet<RewardsViewModel> bindingSet)
        {
            // Every binding below uses views cached in OnCreateView, so Bind must run after the
            // view has been created.
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView)
                      .For(v => v.IsLoadingBinding())
                      .To(vm => vm.ActivityIndicatorViewModel.IsLoading);

            // The join button sits two levels down: RewardGuestStateView exposes
            // RewardJoinGuestView, which exposes the button.
            bindingSet.Bind(_guestStateView.JoinGuestView.JoinNowButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToWelcomeCommand);

            // Nested controls receive their own child view models and handle their own bindings.
            bindingSet.Bind(_loyaltyPointControl)
                      .For(v => v.ViewModelBinding())
                      .To(vm => vm.LoyaltyPointsViewModel);

            bindingSet.Bind(_unlockGiftControl.UnlockButtonContainer)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.UnlockRedeemablesCommand);

            // VisibleGoneValueConverter maps true to Visible and false to Gone, so the whole
            // content stays collapsed and takes no space until IsDataInitialized is true.
            bindingSet.Bind(_contentContainerView)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsDataInitialized)
                      .WithConversion(new VisibleGoneValueConverter());

            // The guest and member panels follow separate flags, IsGuest and
            // IsRewardsSectionVisible, so which of them show together is decided in the view
            // model.
            bindingSet.Bind(_guestStateView)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsGuest)
                      .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(_userStateView)
                      .For(v => v.VisibilityBinding())
                      .To(vm => vm.IsRewardsSectionVisible)
                      .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(_rewardsContainerView)
                      .For(v => v.ViewModelBinding())
                      .To(vm => vm.RewardsContainerViewModel);

            bindingSet.Bind(_submitReceiptView)
                      .For(v => v.ViewModelBinding())
                      .To(vm => vm.SubmitReceiptViewModel);

            // BindDefault uses the library's default event for a button instead of naming
            // ClickBinding explicitly.
            bindingSet.BindDefault(_startOrderButton)
                .To(vm => vm.StartOrderCommand);
            
            bindingSet.Bind(_myoffersControl)
                      .For(v => v.ViewModelBinding())
                      .To(vm => vm.MyOffersViewModel);
             

            // The footer's three buttons each run a separate navigation command.
            bindingSet.Bind(_rewardsFooterView.TermsAndConditionsButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.TermsAndConditionsCommand);

            bindingSet.Bind(_rewardsFooterView.HowItWorksButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.HowItWorksCommand);
            
             bindingSet.Bind(_rewardsFooterView.RewardsAndOffersHistoryButton)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.NavigateToRewardsHistoryCommand);

            // The receipt info field's link opens the points description.
            bindingSet.Bind(_infoFieldReceiptView.TextLinkTextView)
                      .For(v => v.ClickBinding())
                      .To(vm => vm.PointsInfoCommand);
        }


       
        
        private void OnTermsAndConditionsBottomSheetDialog(object sender, EventArgs e)
        {
            // The null-conditional makes a call with no open dialog do nothing.
            _termsAndCoditionsDialog?.Dismiss();
        }

        private void TermsAndCoditionsDialogOnDismiss(object sender, EventArgs e)
        {
            // Clearing both references drops the closed dialog and its content, and disposing the
            // dismiss subscription ends its callbacks.
            _termsAndCoditionsDialog = null;
            _termsAndCoditionsDialogView = null;
            _termsAndCoditionsDismissSubscription?.Dispose();
        }

    }
}
