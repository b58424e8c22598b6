/*
 * Maps navigation requests from the shared view models onto Android screens: whole activities,
 * fragments swapped inside the side-bar host activity, or dialog fragments. Most methods first
 * resolve the view bound to the calling view model through NavigationViewProvider, do nothing when
 * no view is found, and then pass the target type, parameters and an optional forward strategy to
 * the base class helpers. Requests that must leave a single screen on the stack compose
 * ClearBackstack with StartActivity. Screens that return data are opened with the ForResult
 * helpers, and the matching NavigateBack overloads send the typed result and code back through the
 * base class. Methods with no caller view model use the current activity from ViewProvider, or the
 * application context when a push notification opens the app.
 */
using System;
using AndroidX.Fragment.App;
using FlexiMvvm.Navigation;
using WelneRo.Framework;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.BrilaRex.Droid.Views.ComboReview;
using WelneRo.BrilaRex.Droid.Views.ComboWizard;
using WelneRo.BrilaRex.Droid.Views.CreateAccount;
using WelneRo.BrilaRex.Droid.Views.ForgotPassword;
using WelneRo.BrilaRex.Droid.Views.Home;
using WelneRo.BrilaRex.Droid.Views.Logout;
using WelneRo.BrilaRex.Droid.Views.Menu;
using WelneRo.BrilaRex.Droid.Views.NewRewards;
using WelneRo.BrilaRex.Droid.Views.Onboarding;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.IncludedIngredients;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.SelectSize;
using WelneRo.BrilaRex.Droid.Views.ProductCustomization.SwapModifier;
using WelneRo.BrilaRex.Droid.Views.Profile;
using WelneRo.BrilaRex.Droid.Views.Profile.MessagingPreferences;
using WelneRo.BrilaRex.Droid.Views.PromoCode;
using WelneRo.BrilaRex.Droid.Views.RecentOrders;
using WelneRo.BrilaRex.Droid.Views.Rewards;
using WelneRo.BrilaRex.Droid.Views.Rewards.RedeemInBasket;
using WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints;
using WelneRo.BrilaRex.Droid.Views.SideBar;
using WelneRo.BrilaRex.Droid.Views.SignIn;
using WelneRo.BrilaRex.Droid.Views.SignUp;
using WelneRo.BrilaRex.Droid.Views.Submenu;
using WelneRo.Framework.Presentation.Views.Account.Unauthorized;
using WelneRo.BrilaRex.Droid.Views.UpdateRequired;
using WelneRo.BrilaRex.Droid.Views.Welcome;
using WelneRo.BrilaRex.Infrastructure.Views;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;
using WelneRo.Framework.Presentation.Views.DatePicker;
using WelneRo.BrilaRex.Presentation.ViewModels.ForgotPassword;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using WelneRo.BrilaRex.Presentation.ViewModels.Logout;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using WelneRo.BrilaRex.Presentation.ViewModels.NewRewards;
using WelneRo.BrilaRex.Presentation.ViewModels.PromoCode;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationIncludedIngredients;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.SignUp;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using FlexiMvvm.Bindings;
using FlexiMvvm.Exceptions;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using ProductDetailsParameters = WelneRo.Framework.Presentation.Views.Menu.ProductDetails.ProductDetailsParameters;
using ProductDetailsViewModel = WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.ProductDetailsViewModel;
using ProductDetailsActivity = WelneRo.BrilaRex.Droid.Views.ProductDetails.ProductDetailsActivity;

namespace WelneRo.BrilaRex.Droid.Navigation
{
    /// <summary>
    /// One instance serves the app-level, framework-level and account navigation interfaces, so
    /// every caller shares the same routing rules. The class keeps no fields of its own and relies
    /// on the providers inherited from the base class.
    /// </summary>
    public class AppNavigationService : AppNavigationServiceBase, WelneRo.BrilaRex.Presentation.Navigation.INavigationService, WelneRo.Framework.Presentation.Navigation.INavigationService, WelneRo.Framework.Presentation.Views.Account.IAccountNavigationService
    {
        /// <summary>
        /// The activity provider goes only to the base class, which supplies the view and activity
        /// lookups used below.
        /// </summary>
        public AppNavigationService(IActivityProvider activityProvider) : base(activityProvider)
        {
        }

        /// <summary>
        /// Each NavigateBack overload fixes the generic result type for one view model. The combo
        /// wizard has two overloads because it can be opened for a ComboFlowResult by
        /// StartComboWizardFlow or for a ComboWizardResult by NavigateToComboWizard. The result
        /// type it closes with should match the one it was opened for.
        /// </summary>
        public void NavigateBack(ComboWizardViewModel comboWizardViewModel, ResultCode resultCode, ComboFlowResult result)
        {
            base.NavigateBack<ComboFlowResult>(comboWizardViewModel, resultCode, result);
        }

        public void NavigateBack(ComboWizardViewModel comboWizardViewModel, ResultCode resultCode, ComboWizardResult result)
        {
            base.NavigateBack<ComboWizardResult>(comboWizardViewModel, resultCode, result);
        }

        /// <summary>
        /// Pairs with NavigateToComboReview, which opens the review activity expecting a
        /// ComboFlowResult.
        /// </summary>
        public void NavigateBack(ComboReviewViewModel comboReviewViewModel, ResultCode resultCode, ComboFlowResult result)
        {
            base.NavigateBack<ComboFlowResult>(comboReviewViewModel, resultCode, result);
        }

        /// <summary>
        /// Pairs with NavigateToProductDetails, which waits for a SelectProductFlowResult.
        /// </summary>
        public void NavigateBack(ProductDetailsViewModel productDetailsViewModel, ResultCode resultCode, SelectProductFlowResult result)
        {
            base.NavigateBack<SelectProductFlowResult>(productDetailsViewModel, resultCode, result);
        }

        public void NavigateToNewRewards()
        {
            // There is no caller view model here, so the current activity is used as the source
            // view. ClearBackstack is composed before StartActivity, so the rewards activity
            // becomes the only screen in the history.
            NavigateToActivity<NewRewardsActivity>(ViewProvider.GetCurrentActivity() as INavigationView<ILifecycleViewModel>, ActivityNavigationStrategy.Forward.Composite(ActivityNavigationStrategy.Forward.ClearBackstack(), ActivityNavigationStrategy.Forward.StartActivity()));
        }

        public override void NavigateToWelcome()
        {
            // Overrides the base version. The type pattern below skips navigation when the current
            // activity is not a navigation view.
            var activity = ViewProvider.GetCurrentActivity();
            if (activity is INavigationView<ILifecycleViewModel> view)
            {
                NavigateToActivity<WelcomeActivity>(view, ActivityNavigationStrategy.Forward.Composite(
                    ActivityNavigationStrategy.Forward.ClearBackstack(),
                    ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }

        public void NavigateToWelcome(ILifecycleViewModel fromViewModel)
        {
            // Same history-clearing welcome route, but the source view comes from the caller's
            // view model. If no view is bound to it, nothing happens.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                NavigateToActivity<WelcomeActivity>(view, ActivityNavigationStrategy.Forward.Composite(
                    ActivityNavigationStrategy.Forward.ClearBackstack(),
                    ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }

        public void NavigateToWelcome(EntryViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // No strategy is given, so the base class's default forward behaviour applies and
                // this call asks for no backstack clearing.
                NavigateToActivity<WelcomeActivity>(view);
            }
        }

        public void NavigateToWelcome(LogoutViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // The backstack is cleared so that pressing back after logout cannot reach screens
                // that were opened while signed in.
                NavigateToActivity<WelcomeActivity>(view, ActivityNavigationStrategy.Forward.Composite(ActivityNavigationStrategy.Forward.ClearBackstack(), ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }

        public void NavigateToCreateAccount(ILifecycleViewModel fromViewModel, CreateAccountParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // The parameters are handed to CreateAccountActivity unchanged. The overload below
                // sends an empty parameters object.
                NavigateToActivity<CreateAccountActivity, CreateAccountParameters>(view, parameters);
            }
        }

        /// <summary>
        /// Account screens of the shared code: the account is the side bar opened on profile and settings.
        /// </summary>
        public void NavigateToAccount(ILifecycleViewModel fromViewModel)
        {
            // Delegates to NavigateToMain, so opening the account also clears history and restarts
            // the side-bar host with ProfileAndSettings chosen.
            NavigateToMain(fromViewModel, new SideBarParameters { Item = SideBarMenuItem.ProfileAndSettings });
        }

        public void NavigateToCreateAccount(ILifecycleViewModel fromViewModel)
        {
            // Builds a fresh CreateAccountParameters, so this path never passes null parameters to
            // the activity.
            NavigateToCreateAccount(fromViewModel, new CreateAccountParameters());
        }

        public void NavigateToSignIn(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                NavigateToActivity<SignInActivity>(view);
            }
        }

        public void NavigateToSignUp(ILifecycleViewModel fromViewModel, SignUpParameters parameters = null)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // The parameters default to null and are forwarded as they are.
                NavigateToActivity<SignUpActivity, SignUpParameters>(view, parameters);
            }
        }

        public void NavigateToMain(ILifecycleViewModel fromViewModel, SideBarParameters parameters = null)
        {
            // The main screen is the side-bar host activity, started as the only activity in the
            // history. The parameters may be null, as in the fallback in
            // NavigateToHome(ILifecycleViewModel).
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                NavigateToActivity<SideBarHostActivity, SideBarParameters>(view, parameters,
                    ActivityNavigationStrategy.Forward.Composite(ActivityNavigationStrategy.Forward.ClearBackstack(),
                        ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }

        public void NavigateToHome(SideBarViewModel fromViewModel, HomeParameters parameters, bool setAsRoot = false)
        {
            // TryGetActivity is typed to SideBarHostActivity, so the call has an effect only when
            // the side-bar view model's activity is that host. The content changes inside the
            // existing host and no new activity starts.
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out SideBarHostActivity activity))
            {
                // A factory is passed instead of a ready fragment, so SetRootContent decides when
                // to build it. The parameters are captured by the closure.
                Func<HomeFragment> fragmentFactory = () =>
                {
                    return HomeFragment.NewInstance(parameters);
                };

                // setAsRoot is inverted into addToBackstack. For example, setAsRoot true sends
                // addToBackstack false, and the default false sends true.
                activity.SetRootContent(fragmentFactory, SideBarMenuItem.Home, addToBackstack: !setAsRoot);
            }
        }

        public void NavigateToMenu(SideBarViewModel fromViewModel, MenuParameters parameters, bool setAsRoot = false)
        {
            // Same pattern as NavigateToHome: the menu fragment is built by a factory and tagged
            // with SideBarMenuItem.Menu.
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out SideBarHostActivity activity))
            {
                Func<MenuFragment> fragmentFactory = () =>
                {
                    return MenuFragment.NewInstance(parameters);
                };

                activity.SetRootContent(fragmentFactory, SideBarMenuItem.Menu, addToBackstack: !setAsRoot);
            }
        }

        public void NavigateToMenu(ILifecycleViewModel fromViewModel)
        {
            // Unlike the SideBarViewModel overload, any caller works here. The caller's activity
            // is treated as the side-bar host, and a parameterless MenuFragment is passed straight
            // to SetContent rather than through a factory.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                FragmentActivity activity = view.GetActivity();
                MenuFragment fragment = new MenuFragment();
                (activity as SideBarHostActivity).SetContent(fragment, true);
            }
        }

        public void NavigateToRecents(SideBarViewModel fromViewModel, RecentOrdersParameters parameters, bool setAsRoot = false)
        {
            // Recents follows the same root-content pattern, tagged with
            // SideBarMenuItem.RecentsAndFavorites.
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out SideBarHostActivity activity))
            {
                Func<RecentOrdersFragment> fragmentFactory = () =>
                {
                    return RecentOrdersFragment.NewInstance(parameters);
                };

                activity.SetRootContent(fragmentFactory, SideBarMenuItem.RecentsAndFavorites, addToBackstack: !setAsRoot);
            }
        }

        public void NavigateToRecents(ILifecycleViewModel fromViewModel, RecentOrdersParameters parameters)
        {
            // The recent orders fragment is built right away from the given parameters and pushed
            // into the caller's activity, which is treated as the side-bar host.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                FragmentActivity activity = view.GetActivity();
                RecentOrdersFragment fragment = RecentOrdersFragment.NewInstance(parameters);
                (activity as SideBarHostActivity).SetContent(fragment, true);
            }
        }

        public void NavigateToRewards(SideBarViewModel fromViewModel, RewardsParameters parameters, bool setAsRoot = false)
        {
            // The rewards section is swapped inside the host the same way as home and menu, tagged
            // with SideBarMenuItem.Rewards.
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out SideBarHostActivity activity))
            {
                Func<RewardsFragment> fragmentFactory = () =>
                {
                    return RewardsFragment.NewInstance(parameters);
                };

                activity.SetRootContent(fragmentFactory, SideBarMenuItem.Rewards, addToBackstack: !setAsRoot);
            }
        }

        public void NavigateToRewards(ILifecycleViewModel fromViewModel, RewardsParameters parameters)
        {
            // Starts a side-bar host activity with Rewards chosen as its item. No strategy is
            // passed, so this call does not ask for the history to be cleared as NavigateToMain
            // does.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                NavigateToActivity<SideBarHostActivity, SideBarParameters>(view, 
                    new SideBarParameters(){Item = SideBarMenuItem.Rewards});
            }
        }

        public void NavigateToPushNotificationFirstScreen()
        {
            // No view model is involved, so the host is started from the application context by
            // the helper below, with no parameters.
            StartActivityWithoutBackstack<SideBarHostActivity>();
        }

        public void NavigateToProfile(SideBarViewModel fromViewModel, bool setAsRoot = false)
        {
            // The profile fragment takes no parameters and is tagged with
            // SideBarMenuItem.ProfileAndSettings.
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out SideBarHostActivity activity))
            {
                Func<ProfileFragment> fragmentFactory = () =>
                {
                    return new ProfileFragment();
                };

                activity.SetRootContent(fragmentFactory, SideBarMenuItem.ProfileAndSettings, addToBackstack: !setAsRoot);
            }
        }

        public void NavigateToOnboarding(ILifecycleViewModel fromViewModel)
        {
            // Onboarding replaces the whole history, so back cannot return to the screen that
            // launched it.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                NavigateToActivity<OnboardingActivity>(view, ActivityNavigationStrategy.Forward.Composite(
                    ActivityNavigationStrategy.Forward.ClearBackstack(),
                    ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }

        public void NavigateToForgotPassword(ILifecycleViewModelWithResultHandler fromViewModel)
        {
            // The caller must be a result handler, because the dialog is opened for a
            // ForgotPasswordResult that comes back to it.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                var dialogFragment = ForgotPasswordDialogFragment.NewInstance();
                NavigateToDialogFragmentForResult<ForgotPasswordDialogFragment, ForgotPasswordResult>(view, dialogFragment);
            }
        }

        public void NavigateToLogout(ILifecycleViewModel fromViewModel)
        {
            // The logout dialog is shown without awaiting a result. The route to Welcome is a
            // separate call taking a LogoutViewModel.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                var dialogFragment = LogoutDialogFragment.NewInstance();
                NavigateToDialogFragment<LogoutDialogFragment>(view, dialogFragment);
            }
        }

        public void NavigateToProductDetails(ILifecycleViewModelWithResultHandler fromViewModel, ProductDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // Opened for a SelectProductFlowResult. The product details screen closes through
                // the NavigateBack overload for ProductDetailsViewModel.
                NavigateToActivityForResult<ProductDetailsActivity, ProductDetailsParameters, SelectProductFlowResult>(view, parameters);
            }
        }

        public void NavigateToSubmenu(ILifecycleViewModel fromViewModel, SubmenuParameters parameters)
        {
            // The submenu is pushed into the caller's activity, which is treated as the side-bar
            // host, with the fragment built from the given parameters.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                FragmentActivity activity = view.GetActivity();
                SubmenuFragment fragment = SubmenuFragment.NewInstance(parameters);
                (activity as SideBarHostActivity).SetContent(fragment, true);
            }
        }

        public void NavigateToProductCustomization(ILifecycleViewModelWithResultHandler fromViewModel, ProductCustomizationParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // The customization activity returns a ProductCustomizationResult to the calling
                // result handler.
                NavigateToActivityForResult<ProductCustomizationActivity, ProductCustomizationParameters, ProductCustomizationResult>(view, parameters);
            }
        }

        public void NavigateToModifierSizeSelection(ProductCustomizationViewModel fromViewModel, ModifierSizeSelectionParameters parameters)
        {
            // Only a ProductCustomizationViewModel can open size selection. The dialog returns a
            // ModifierSizeSelectionResult.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                var dialogFragment = ProductCustomizationSizeSelectionFragment.NewInstance(parameters);
                NavigateToDialogFragmentForResult<ProductCustomizationSizeSelectionFragment, ModifierSizeSelectionResult>(view, dialogFragment);
            }
        }

        public void NavigateToModifierSwap(ProductCustomizationViewModel fromViewModel, ModifierSwapParameters parameters)
        {
            // The swap dialog is also opened from product customization only and returns a
            // ModifierSwapResult.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                var dialogFragment = ProductCustomizationSwapFragment.NewInstance(parameters);
                NavigateToDialogFragmentForResult<ProductCustomizationSwapFragment, ModifierSwapResult>(view, dialogFragment);
            }
        }

        public void NavigateToCatering(ILifecycleViewModel fromViewModel)
        {
        }

        public void NavigateToPrivacyPolicy(ILifecycleViewModel fromViewModel)
        {
        }

        public void NavigateToTermsOfUse(ILifecycleViewModel fromViewModel)
        {
        }

        public void NavigateToAddPromoCode(ILifecycleViewModelWithResultHandler fromViewModel,
            AddPromoCodeParameters addPromoCodeParameters = null)
        {
            // The promo code parameters default to null and are passed as they are to the dialog's
            // NewInstance. An AddPromoCodeResult is awaited.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                var dialogFragment = AddPromoCodeDialogFragment.NewInstance(addPromoCodeParameters);
                NavigateToDialogFragmentForResult<AddPromoCodeDialogFragment, AddPromoCodeResult>(view, dialogFragment);
            }
        }

        public void NavigateToComboWizard(ILifecycleViewModelWithResultHandler fromViewModel, ComboWizardParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // The same ComboWizardActivity is opened here for a ComboWizardResult.
                // StartComboWizardFlow opens it for a ComboFlowResult instead, so which method is
                // called decides what result type the caller gets.
                NavigateToActivityForResult<ComboWizardActivity, ComboWizardParameters, ComboWizardResult>(view, parameters);
            }
        }

        public void StartComboWizardFlow(ILifecycleViewModelWithResultHandler fromViewModel, ComboWizardParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // Flow variant: the wizard is expected to close through the ComboFlowResult
                // overload of NavigateBack.
                NavigateToActivityForResult<ComboWizardActivity, ComboWizardParameters, ComboFlowResult>(view, parameters);
            }
        }

        public void NavigateToComboReview(ILifecycleViewModelWithResultHandler fromViewModel, ComboReviewParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // The review also returns a ComboFlowResult, the same type the wizard flow uses.
                NavigateToActivityForResult<ComboReviewActivity, ComboReviewParameters, ComboFlowResult>(view, parameters);
            }
        }

        public void NavigateToDatePicker(ILifecycleViewModelWithResultHandler fromViewModel, DatePickerParameters parameters)
        {
            // The date picker dialog takes its parameters and returns a DatePickerResult to the
            // caller.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                var dialogFragment = DatePickerDialogFragment.NewInstance(parameters);
                NavigateToDialogFragmentForResult<DatePickerDialogFragment, DatePickerResult>(view, dialogFragment);
            }
        }

        public void NavigateToUnauthorized()
        {
            // Reached without a caller view model. It uses the current activity and clears
            // history, so the unauthorized screen is left alone on the stack.
            NavigateToActivity<UnauthorizedActivity>(ViewProvider.GetCurrentActivity() as INavigationView<ILifecycleViewModel>, ActivityNavigationStrategy.Forward.Composite(ActivityNavigationStrategy.Forward.ClearBackstack(), ActivityNavigationStrategy.Forward.StartActivity()));
        }

        public void NavigateToUpdateRequired()
        {
            // Both interface method names lead to the same update screen.
            NavigateToUpdateApplication();
        }

        public void NavigateToUpdateApplication()
        {
            // Clears the history under the update screen, so back cannot reach the earlier
            // screens.
            NavigateToActivity<UpdateRequiredActivity>(ViewProvider.GetCurrentActivity() as INavigationView<ILifecycleViewModel>, ActivityNavigationStrategy.Forward.Composite(ActivityNavigationStrategy.Forward.ClearBackstack(), ActivityNavigationStrategy.Forward.StartActivity()));
        }

        public void NavigateToLoyaltyProgramDetails(ILifecycleViewModel fromViewModel)
        {
            // Default forward strategy, so the details screen opens on top of the current one.
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                NavigateToActivity<LoyaltyProgramDetailsActivity>(view);
            }
        }

        public void NavigateToMessagingPreferences(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // Also opened with the default strategy, on top of the caller's screen.
                NavigateToActivity<MessagingPreferencesActivity>(view);
            }
        }

        public void NavigateToRedeemInBasket(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // A dialog with no result. The caller only needs to be a plain lifecycle view
                // model.
                var dialogFragment = RedeemInBasketDialogFragment.NewInstance();
                NavigateToDialogFragment<RedeemInBasketDialogFragment>(view, dialogFragment);
            }
        }

        private void StartActivityWithoutBackstack<TActivity>(Parameters parameters = null) where TActivity : Android.App.Activity
        {
            // The intent is built from the application context because no activity is at hand.
            var intent = new Android.Content.Intent(Android.App.Application.Context, typeof(TActivity));
            // NewTask is required by Android when an activity is started from a non-activity
            // context. ClearTask removes the task's existing activities, so the host becomes its
            // root.
            intent.AddFlags(Android.Content.ActivityFlags.NewTask | Android.Content.ActivityFlags.ClearTask |
                            Android.Content.ActivityFlags.ClearTop | Android.Content.ActivityFlags.SingleTop);
            // The parameters are written into the intent only when supplied. The one call shown,
            // from NavigateToPushNotificationFirstScreen, supplies none.
            if (parameters != null)
            {
                intent.PutParameters(parameters);
            }

            Android.App.Application.Context.StartActivity(intent);
        }

        public void NavigateToIncludedIngredients(ILifecycleViewModel fromViewModel, IncludedIngredientsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var view))
            {
                // The included ingredients dialog gets its parameters and is shown without
                // awaiting a result.
                var dialogFragment = IncludedIngredientsFragment.NewInstance(parameters);
                NavigateToDialogFragment<IncludedIngredientsFragment>(view, dialogFragment);
            }
        }

        /// <inheritdoc />
        public override void NavigateToSideBar(ILifecycleViewModel fromViewModel)
        {
            return; //We won't go to side menu 
        }

        public override void NavigateToHome(ILifecycleViewModel fromViewModel)
        {
            // Inside the side-bar host, home is swapped in as root content with null parameters,
            // and the early return skips the activity restart below.
            if(fromViewModel is SideBarViewModel sidebar)
            {
                NavigateToHome(sidebar, null, true);
                return;
            }

            // Any other caller restarts the side-bar host through NavigateToMain with null
            // parameters, which clears the history.
            NavigateToMain(fromViewModel);
        }
    }
}
