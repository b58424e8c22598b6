/*
 * Declares the navigation operations that presentation view models call, expressed only in view
 * model and parameter types with no Android types; AppNavigationService implements it on Android.
 * Most operations take the calling view model so that an implementation can find that caller's
 * screen and navigate from it. Operations whose caller is typed
 * ILifecycleViewModelWithResultHandler open screens that report back, and the NavigateBack
 * overloads that take a ResultCode carry that report to the opener. The operations without a
 * caller reset the app to a top-level screen in the Android implementation.
 */
using System.Threading.Tasks;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType;
using WelneRo.ZalnoRel.Presentation.ViewModels.Barcode;
using WelneRo.ZalnoRel.Presentation.ViewModels.CreditCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dialog.InformationDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.GiftCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuSearch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.SignUp;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;

namespace WelneRo.ZalnoRel.Presentation.Navigation
{
    public interface INavigationService
    {
        void NavigateToWelcome();

        void NavigateToSignIn(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// The caller must be a result handler because this screen is opened for a result.
        /// </summary>
        void NavigateToDeliveryInstructions(ILifecycleViewModelWithResultHandler fromViewModel);

        void NavigateToAdditionalDeliveryInfo(ILifecycleViewModel fromViewModel, DeliveryInfoParameters parameters);

        void NavigateToForgotPassword(ILifecycleViewModel fromViewModel);

        void NavigateToChangePassword(ILifecycleViewModel fromViewModel);

        void NavigateToSignUp(ILifecycleViewModel fromViewModel, SignUpParameters parameters = null);

        void NavigateToAccount(ILifecycleViewModelWithResultHandler fromViewModel, ViewModels.Account.AccountParameters parameters);

        void NavigateToOnboarding();

        void NavigateToOnboardingOutro(OnboardingViewModel fromViewModel);

        void NavigateToOnboardingPager(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// The caller's runtime type selects the target. In AppNavigationService, sign-up, account
        /// and loyalty-migration callers go to onboarding, and all other callers go home.
        /// </summary>
        void NavigateToOnboardingOrHome(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// The parameterless overload restarts the app at home. The MainViewModel overload changes
        /// the content inside an existing main screen.
        /// </summary>
        void NavigateToHome();

        void NavigateToUpdateApplication();

        void NavigateToUnauthorized();

        void NavigateToHome(MainViewModel fromViewModel, HomeParameters parameters = null);

        void NavigateToOrder();

        void NavigateToOrder(MainViewModel fromViewModel, MenuParameters parameters);

        /// <summary>
        /// Called from the home screen. AppNavigationService routes it through the main view
        /// model's item command instead of setting the content directly.
        /// </summary>
        void NavigateToOrder(HomeViewModel fromViewModel);

        void NavigateToRewards(MainViewModel fromViewModel, RewardsParameters parameters);

        void NavigateToRewards();

        void NavigateToCouponCode(ILifecycleViewModelWithResultHandler fromViewModel, CouponCodeParameters parameters);

        void NavigateToCouponCodeSuccess(ILifecycleViewModel fromViewModel, CouponCodeSuccessParameters parameters);

        void NavigateToInformationDetails(ILifecycleViewModel fromViewModel, InformationDetailsParameters parameters);

        void NavigateToFavorites(MainViewModel fromViewModel, FavoritesParameters parameters = null);

        void NavigateToOrderReview(MainViewModel fromViewModel);

        void NavigateToOrderCheckout(OrderReviewViewModel fromViewModel);

        void NavigateToOrderConfirmation(ILifecycleViewModel fromViewModel, OrderConfirmationViewModelParameters parameters);

        void NavigateToMenuCategoryDetails(ILifecycleViewModel fromViewModel, MenuCategoryParameters parameters);

        void NavigateToMenuSearch(ILifecycleViewModel fromViewModel, MenuSearchParameters parameters);

        void NavigateToProductDetails(MainViewModel fromViewModel, ProductDetailsParameters parameters);

        void NavigateToProductDetails(ILifecycleViewModel fromViewModel, ProductDetailsParameters parameters);

        void NavigateToStoreDetails(ILifecycleViewModelWithResultHandler fromViewModel, StoreDetailsParameters parameters);

        void NavigateToProductCustomization(
            ILifecycleViewModelWithResultHandler fromViewModel,
            ProductCustomizationParameters parameters);

        void NavigateToPickupTime(ILifecycleViewModelWithResultHandler fromViewModel, PickupTimeParameters parameters);

        /// <summary>
        /// Closes the caller's screen without any result.
        /// </summary>
        void NavigateBack(ILifecycleViewModel fromViewModel, bool animation);

        /// <summary>
        /// Returns resultCode and result to the screen that opened the caller for a result.
        /// </summary>
        void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result, bool animated = true)
            where TResult : Result;

        /// <summary>
        /// The gift-card, credit-card and all-additions screens are dialogs or fragments, so each
        /// has its own closing overload instead of the generic ones above.
        /// </summary>
        void NavigateBack(AddGiftCardViewModel fromViewModel);

        void NavigateBack(AddCreditCardViewModel fromViewModel);

        /// <summary>
        /// Hands the result to the fragment that opened the additions list with
        /// NavigateToAllAdditions, then removes the list.
        /// </summary>
        void NavigateBack(AllAdditionsViewModel fromViewModel, ResultCode resultCode, AllAdditionsResult result);

        /// <summary>
        /// Goes back past product details to the root content of the main screen rather than a
        /// single step.
        /// </summary>
        void NavigateBackToMenu(ProductDetailsViewModel fromViewModel);

        void NavigateToPointsDescription(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// When the caller is a sign-up view model, AppNavigationService also resets to home first.
        /// </summary>
        void NavigateToMigrationLoyaltyPoint(
            ILifecycleViewModel fromViewModel,
            MigrationLoyaltyPointParameters parameters = null);

        void NavigateToMigrationLoyaltyPointVerify(MigrationLoyaltyPointParameters parameters = null);

        /// <summary>
        /// AppNavigationService ignores the caller, so both verify overloads reset the task to the
        /// verify screen.
        /// </summary>
        void NavigateToMigrationLoyaltyPointVerify(
            EntryViewModel fromViewModel,
            MigrationLoyaltyPointParameters parameters);

        void NavigateToMigrationLoyaltyPointSuccess(
            ILifecycleViewModel fromViewModel,
            MigrationLoyaltyPointParameters parameters = null);

        void NavigateToAccountInfo(ILifecycleViewModel fromViewModel);

        void NavigateToMessagingPreferences(ILifecycleViewModel fromViewModel);

        void NavigateToPaymentOptions(ILifecycleViewModel fromViewModel);

        void NavigateToOrderGuestPersonalInfo(
            ILifecycleViewModelWithResultHandler fromViewModel,
            OrderGuestPersonalInfoViewModelParameters parameters);

        void NavigateToEnterBarcode(ILifecycleViewModel fromViewModel, BarcodeViewModelParameters parameters);

        void NavigateToAddGiftCard(ILifecycleViewModel fromViewModel, AddGiftCardParameters parameters);

        void NavigateToAddCreditCard(ILifecycleViewModel fromViewModel, AddCreditCardParameters parameters);

        void NavigateToDietaryPreferences(ILifecycleViewModel fromViewModel);

        void NavigateToAllAdditions(
            ILifecycleViewModelWithResultHandler fromViewModel,
            AllAdditionsParameters parameters);

        void NavigateToAuthorizationType(ILifecycleViewModel fromViewModel, AuthorizationTypeParameters parameters);

        void NavigateToAddressOutside(ILifecycleViewModel fromViewModel);

        void NavigateToRewardsHistory(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// The only operation that returns a Task. The Android implementation returns one that has
        /// already completed.
        /// </summary>
        Task NavigateToFavorites(FavoritesParameters parameters = null);

        /// <summary>
        /// Shows a dialog and expects no result; parameters may be omitted.
        /// </summary>
        void NavigateToRewardsDescription(
            ILifecycleViewModel fromViewModel,
            RewardsDescriptionParameters parameters = null);
        
        void NavigateToFeeDetails(
            ILifecycleViewModel fromViewModel, 
            Shared.FeeDetails.FeeDetailsParameters parameters);
    }
}
