/*
 * Declares the app-wide screen navigation contract. Most calls take the view-model being left,
 * typed either as ILifecycleViewModel, as a result-handling variant when the target reports back,
 * or as a concrete view-model such as MainViewModel for main-level moves. Many calls also take
 * required or optional parameters objects. A few calls take no source at all, and one favorites
 * call returns a Task. NavigateBack overloads cover a plain return, a return with a ResultCode and
 * a typed Result, and several screen-specific variants.
 */
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account;
using WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType;
using WelneRo.ZalnoRel.Presentation.ViewModels.CreditCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dialog.InformationDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.GiftCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuSearch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Barcode;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.SignUp;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;

namespace WelneRo.ZalnoRel.Presentation.Navigation
{
    /// <summary>
    /// Main navigation service to navigate between different screens.
    /// </summary>
    public interface INavigationService
    {
        void NavigateToOrderConfirmation(ILifecycleViewModel fromViewModel, OrderConfirmationViewModelParameters parameters);

        void NavigateToSignIn(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// parameters defaults to null, so sign-up can open without a SignUpParameters object.
        /// </summary>
        void NavigateToSignUp(ILifecycleViewModel fromViewModel, SignUpParameters parameters = null);

        /// <summary>
        /// Welcome, onboarding, update-application and unauthorized calls take no source view-model
        /// and no parameters.
        /// </summary>
        void NavigateToWelcome();

        /// <summary>
        /// Takes a result-handling source, unlike sign-in and sign-up, so callers must implement
        /// ILifecycleViewModelWithResultHandler.
        /// </summary>
        void NavigateToAccount(ILifecycleViewModelWithResultHandler fromViewModel, AccountParameters parameters = null);

        void NavigateToForgotPassword(ILifecycleViewModel fromViewModel);

        void NavigateToChangePassword(ILifecycleViewModel fromViewModel);

        void NavigateToOnboarding();

        /// <summary>
        /// Accepts only an OnboardingViewModel as the source, not the general ILifecycleViewModel.
        /// </summary>
        void NavigateToOnboardingOutro(OnboardingViewModel fromViewModel);

        void NavigateToOnboardingOrHome(ILifecycleViewModel fromViewModel);

        void NavigateToDietaryPreferences(ILifecycleViewModel fromViewModel);

        void NavigateToOnboardingPager(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// This is the parameterless overload; a call with a MainViewModel or HomeViewModel
        /// argument binds to one of the two overloads further down instead.
        /// </summary>
        void NavigateToOrder();

        void NavigateToUpdateApplication();

        void NavigateToUnauthorized();

        /// <summary>
        /// parameters defaults to null; the parameterless NavigateToHome below serves callers
        /// without a MainViewModel.
        /// </summary>
        void NavigateToHome(MainViewModel fromViewModel, HomeParameters parameters = null);

        void NavigateToHome();

        /// <summary>
        /// NavigateToOrder(mainViewModel) binds here with parameters null, while a HomeViewModel
        /// argument binds to the next overload, which takes no MenuParameters.
        /// </summary>
        void NavigateToOrder(MainViewModel fromViewModel, MenuParameters parameters = null);

        void NavigateToOrder(HomeViewModel fromViewModel);

        /// <summary>
        /// Follows the same pattern as home: a MainViewModel source with optional
        /// RewardsParameters, or the parameterless overload below.
        /// </summary>
        void NavigateToRewards(MainViewModel fromViewModel, RewardsParameters parameters = null);

        void NavigateToRewards();

        /// <summary>
        /// Takes a result-handling source with optional CouponCodeParameters, while the success
        /// call below takes a plain ILifecycleViewModel.
        /// </summary>
        void NavigateToCouponCode(ILifecycleViewModelWithResultHandler fromViewModel, CouponCodeParameters parameters = null);

        void NavigateToCouponCodeSuccess(ILifecycleViewModel fromViewModel, CouponCodeSuccessParameters parameters = null);

        void NavigateToInformationDetails(ILifecycleViewModel fromViewModel, InformationDetailsParameters parameters);

        void NavigateToFavorites(MainViewModel fromViewModel, FavoritesParameters parameters = null);

        /// <summary>
        /// Unlike the MainViewModel overload above, this returns a Task, so callers must await it
        /// to observe completion or exceptions.
        /// </summary>
        Task NavigateToFavorites(FavoritesParameters parameters = null);

        void NavigateToOrderReview(MainViewModel fromViewModel);

        /// <summary>
        /// Only an OrderReviewViewModel can be the source, so in this contract checkout is entered
        /// from order review.
        /// </summary>
        void NavigateToOrderCheckout(OrderReviewViewModel fromViewModel);

        void NavigateToStoreDetails(ILifecycleViewModelWithResultHandler fromViewModel, StoreDetailsParameters parameters);

        void NavigateBack(ILifecycleViewModel fromViewModel, bool animated = true);

        /// <summary>
        /// TResult is inferred from the source's ILifecycleViewModelWithResult&lt;TResult&gt; type
        /// and must derive from Result; animated defaults to true, as in the plain overload above.
        /// </summary>
        void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result, bool animated = true)
            where TResult : Result;

        /// <summary>
        /// An argument statically typed AddGiftCardViewModel binds to this overload, which takes no
        /// ResultCode or animated flag.
        /// </summary>
        void NavigateBack(AddGiftCardViewModel fromViewModel);

        /// <summary>
        /// The same applies to an argument statically typed AddCreditCardViewModel.
        /// </summary>
        void NavigateBack(AddCreditCardViewModel fromViewModel);

        /// <summary>
        /// Takes a ResultCode and an AllAdditionsResult but no animated flag;
        /// NavigateToAllAdditions below opens that screen from a result-handling source.
        /// </summary>
        void NavigateBack(
            ViewModels.ProductDetails.AllAdditions.AllAdditionsViewModel fromViewModel,
            ResultCode resultCode,
            ViewModels.ProductDetails.AllAdditions.AllAdditionsResult result);

        /// <summary>
        /// Only a ProductDetailsViewModel can be the source of this return to the menu.
        /// </summary>
        void NavigateBackToMenu(ProductDetailsViewModel fromViewModel);

        void NavigateToMenuCategoryDetails(ILifecycleViewModel fromViewModel, MenuCategoryParameters parameters);

        void NavigateToMenuSearch(ILifecycleViewModel fromViewModel, MenuSearchParameters parameters);

        /// <summary>
        /// A MainViewModel argument binds here; any other source view-model uses the
        /// ILifecycleViewModel overload below.
        /// </summary>
        void NavigateToProductDetails(
            MainViewModel fromViewModel,
            ProductDetailsParameters parameters);

        void NavigateToProductDetails(
            ILifecycleViewModel fromViewModel,
            ProductDetailsParameters parameters);

        /// <summary>
        /// Requires a result-handling source, as do pickup time, guest personal info and all
        /// additions below.
        /// </summary>
        void NavigateToProductCustomization(
            ILifecycleViewModelWithResultHandler fromViewModel,
            ProductCustomizationParameters parameters);

        void NavigateToPickupTime(
            ILifecycleViewModelWithResultHandler fromViewModel,
            PickupTimeParameters parameters);

        void NavigateToPointsDescription(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// parameters defaults to null here, while the EntryViewModel verify overload below
        /// requires it.
        /// </summary>
        void NavigateToMigrationLoyaltyPoint(
            ILifecycleViewModel fromViewModel,
            MigrationLoyaltyPointParameters parameters = null);

        /// <summary>
        /// A call with no arguments binds here and takes no source view-model; an EntryViewModel
        /// argument selects the next overload.
        /// </summary>
        void NavigateToMigrationLoyaltyPointVerify(MigrationLoyaltyPointParameters parameters = null);

        void NavigateToMigrationLoyaltyPointVerify(EntryViewModel fromViewModel, MigrationLoyaltyPointParameters parameters);

        void NavigateToMigrationLoyaltyPointSuccess(ILifecycleViewModel fromViewModel, MigrationLoyaltyPointParameters parameters = null);

        void NavigateToAccountInfo(ILifecycleViewModel fromViewModel);

        void NavigateToMessagingPreferences(ILifecycleViewModel fromViewModel);

        void NavigateToPaymentOptions(ILifecycleViewModel fromViewModel);

        void NavigateToAddGiftCard(ILifecycleViewModel fromViewModel, AddGiftCardParameters parameters);

        void NavigateToAddCreditCard(ILifecycleViewModel fromViewModel, AddCreditCardParameters parameters);

        void NavigateToOrderGuestPersonalInfo(
            ILifecycleViewModelWithResultHandler fromViewModel,
            OrderGuestPersonalInfoViewModelParameters parameters);

        void NavigateToEnterBarcode(ILifecycleViewModel fromViewModel, BarcodeViewModelParameters parameters = null);

        void NavigateToAllAdditions(
            ILifecycleViewModelWithResultHandler fromViewModel,
            AllAdditionsParameters parameters);

        void NavigateToAuthorizationType(ILifecycleViewModel fromViewModel, AuthorizationTypeParameters parameters);
        
        /// <summary>
        /// Takes no parameters object, unlike the dispatch flow's NavigateToAddressOutside, which
        /// also needs DeliveryInfoParameters.
        /// </summary>
        void NavigateToAddressOutside(ILifecycleViewModel fromViewModel);

        void NavigateToRewardsHistory(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Takes optional RewardsDescriptionParameters, the same type that the loyalty mediator's
        /// NavigateToHowItWorks accepts.
        /// </summary>
        void NavigateToRewardsDescription(ILifecycleViewModel fromViewModel, RewardsDescriptionParameters parameters = null);

        /// <summary>
        /// FeeDetailsParameters is written with its full namespace because no using directive in
        /// this file imports WelneRo.ZalnoRel.Presentation.Shared.FeeDetails.
        /// </summary>
        void NavigateToFeeDetails(
            ILifecycleViewModel fromViewModel,
            WelneRo.ZalnoRel.Presentation.Shared.FeeDetails.FeeDetailsParameters parameters);
    }
}
