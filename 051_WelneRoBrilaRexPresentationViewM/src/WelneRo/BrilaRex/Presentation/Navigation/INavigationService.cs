/*
 * Extends the framework navigation service with this app's navigation. Grouped NavigateBack
 * overloads return a ResultCode and a typed result from combo and product details screens. The
 * NavigateTo methods open screens, most of them taking the origin view model and, where needed,
 * parameters. Overloads are chosen at compile time by the static type of the origin argument, so a
 * caller holding an EntryViewModel gets a different NavigateToWelcome from one holding only an
 * ILifecycleViewModel.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.BrilaRex.Presentation.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.SignUp;
using FlexiMvvm.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using Microsoft.Extensions.Logging;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationIncludedIngredients;
using ProductDetailsParameters = WelneRo.Framework.Presentation.Views.Menu.ProductDetails.ProductDetailsParameters;
using WelneRo.Framework.Presentation.Views.DatePicker;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;
using WelneRo.BrilaRex.Presentation.ViewModels.Logout;
using WelneRo.BrilaRex.Presentation.ViewModels.PromoCode;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Presentation.Navigation
{
    /// <summary>
    /// The base is fully qualified because inside this namespace the bare name INavigationService
    /// would bind to this interface itself.
    /// </summary>
    public interface INavigationService : WelneRo.Framework.Presentation.Navigation.INavigationService
    {
        #region Default Combos

        void NavigateBack(ComboReviewViewModel comboReviewViewModel, ResultCode resultCode, ComboFlowResult result);

        /// <summary>
        /// This overload and the next differ only in result type, so the static type of the result
        /// argument picks between them.
        /// </summary>
        void NavigateBack(ComboWizardViewModel comboWizardViewModel, ResultCode resultCode, ComboFlowResult result);
        
        void NavigateBack(ComboWizardViewModel comboWizardViewModel, ResultCode resultCode, ComboWizardResult result);
        #endregion

        /// <summary>
        /// The result type is fully qualified because SelectProductFlow is not imported in this
        /// file.
        /// </summary>
        void NavigateBack(ProductDetailsViewModel productDetailsViewModel, ResultCode resultCode, WelneRo.Framework.Presentation.Views.SelectProductFlow.SelectProductFlowResult result);
        void NavigateToNewRewards();
        void NavigateToWelcome();
        void NavigateToWelcome(ILifecycleViewModel fromViewModel);
        void NavigateToWelcome(EntryViewModel fromViewModel);

        void NavigateToWelcome(LogoutViewModel fromViewModel);

        void NavigateToCreateAccount(ILifecycleViewModel fromViewModel, CreateAccountParameters parameters);

        void NavigateToSignIn(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// An omitted parameters argument arrives as null.
        /// </summary>
        void NavigateToSignUp(ILifecycleViewModel fromViewModel, SignUpParameters parameters = null);

        void NavigateToOnboarding(ILifecycleViewModel fromViewModel);

        void NavigateToMain(ILifecycleViewModel fromViewModel, SideBarParameters parameters = null);

        /// <summary>
        /// setAsRoot defaults to false, and the Home, Menu, Recents, Rewards and Profile overloads
        /// taking a SideBarViewModel all share this flag.
        /// </summary>
        void NavigateToHome(SideBarViewModel fromViewModel, HomeParameters parameters, bool setAsRoot = false);

        void NavigateToMenu(SideBarViewModel fromViewModel, MenuParameters parameters, bool setAsRoot = false);

        /// <summary>
        /// Takes no parameters, unlike the SideBarViewModel overload above.
        /// </summary>
        void NavigateToMenu(ILifecycleViewModel fromViewModel);

        void NavigateToRecents(SideBarViewModel fromViewModel, RecentOrdersParameters parameters, bool setAsRoot = false);

        void NavigateToRecents(ILifecycleViewModel fromViewModel, RecentOrdersParameters parameters);

        void NavigateToRewards(SideBarViewModel fromViewModel, RewardsParameters parameters, bool setAsRoot = false);

        void NavigateToRewards(ILifecycleViewModel fromViewModel, RewardsParameters parameters);

        void NavigateToPushNotificationFirstScreen();

        void NavigateToProfile(SideBarViewModel fromViewModel, bool setAsRoot = false);

        /// <summary>
        /// Like the product details, combo, promo code, customization and date picker methods, this
        /// requires an origin that implements ILifecycleViewModelWithResultHandler.
        /// </summary>
        void NavigateToForgotPassword(ILifecycleViewModelWithResultHandler fromViewModel);

        /// <summary>
        /// ProductDetailsParameters here is the framework type fixed by this file's using alias,
        /// which takes precedence over same-named types from the imported namespaces.
        /// </summary>
        void NavigateToProductDetails(ILifecycleViewModelWithResultHandler fromViewModel, ProductDetailsParameters parameters);

        void NavigateToLogout(ILifecycleViewModel fromViewModel);

        void NavigateToSubmenu(ILifecycleViewModel fromViewModel, SubmenuParameters parameters);

        void NavigateToCatering(ILifecycleViewModel fromViewModel);

        void NavigateToPrivacyPolicy(ILifecycleViewModel fromViewModel);

        void NavigateToTermsOfUse(ILifecycleViewModel fromViewModel);

        void NavigateToComboWizard(ILifecycleViewModelWithResultHandler fromViewModel, ComboWizardParameters parameters);

        void StartComboWizardFlow(ILifecycleViewModelWithResultHandler fromViewModel, ComboWizardParameters parameters);

        /// <summary>
        /// AddPromoCodeParameters is optional and defaults to null.
        /// </summary>
        void NavigateToAddPromoCode(ILifecycleViewModelWithResultHandler fromViewModel, AddPromoCodeParameters addPromoCodeParameters = null);

        void NavigateToComboReview(ILifecycleViewModelWithResultHandler fromViewModel, ComboReviewParameters parameters);
        
        void NavigateToProductCustomization(ILifecycleViewModelWithResultHandler fromViewModel, ProductCustomizationParameters parameters);

        /// <summary>
        /// Both modifier methods accept only a ProductCustomizationViewModel origin, not a general
        /// lifecycle view model.
        /// </summary>
        void NavigateToModifierSizeSelection(ProductCustomizationViewModel fromViewModel, ModifierSizeSelectionParameters parameters);

        void NavigateToModifierSwap(ProductCustomizationViewModel fromViewModel, ModifierSwapParameters parameters);

        void NavigateToDatePicker(ILifecycleViewModelWithResultHandler fromViewModel, DatePickerParameters parameters);

        void NavigateToMessagingPreferences(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Takes no origin, like NavigateToUpdateApplication,
        /// NavigateToPushNotificationFirstScreen, NavigateToNewRewards and the parameterless
        /// NavigateToWelcome.
        /// </summary>
        void NavigateToUnauthorized();

        void NavigateToUpdateApplication();

        void NavigateToLoyaltyProgramDetails(ILifecycleViewModel fromViewModel);

        void NavigateToRedeemInBasket(ILifecycleViewModel fromViewModel);

        void NavigateToIncludedIngredients(ILifecycleViewModel fromViewModel, IncludedIngredientsParameters parameters);
    }
}
