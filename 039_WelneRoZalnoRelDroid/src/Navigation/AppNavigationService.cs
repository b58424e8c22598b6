/*
 * Turns navigation requests from presentation view models into Android screen changes: it starts
 * activities, swaps fragments inside the main activity, shows dialog fragments and passes results
 * back. Most methods first look up the caller's view through NavigationViewProvider, and they do
 * nothing, without any error, when no view is registered for that view model. The top-level entry
 * points take no view model and restart the app task through StartActivityWithoutBackstack, so the
 * target activity becomes the only one in the task. Screens that report back are opened with the
 * for-result helpers, and the matching NavigateBack overloads later carry a ResultCode and a
 * Result to the opener.
 */
using Android.Content;
using AndroidX.Fragment.App;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework;
using WelneRo.ZalnoRel.Droid.Views;
using WelneRo.ZalnoRel.Droid.Views.Account;
using WelneRo.ZalnoRel.Droid.Views.AuthorizationType;
using WelneRo.ZalnoRel.Droid.Views.Favorites;
using WelneRo.ZalnoRel.Droid.Views.Home;
using WelneRo.ZalnoRel.Droid.Views.Login;
using WelneRo.ZalnoRel.Droid.Views.Main;
using WelneRo.ZalnoRel.Droid.Views.Menu;
using WelneRo.ZalnoRel.Droid.Views.MenuCategory;
using WelneRo.ZalnoRel.Droid.Views.MenuSearch;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.CreditCard;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.GiftCard;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderReview;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails;
using WelneRo.ZalnoRel.Droid.Views.ProductDetails.AllAdditions;
using WelneRo.ZalnoRel.Droid.Views.Rewards;
using WelneRo.ZalnoRel.Droid.Views.Rewards.Coupons;
using WelneRo.ZalnoRel.Droid.Views.Account.AccountInfo;
using WelneRo.ZalnoRel.Droid.Views.Account.ChangePassword;
using WelneRo.ZalnoRel.Droid.Views.Account.Dietary;
using WelneRo.ZalnoRel.Droid.Views.Account.MessagingPreferences;
using WelneRo.ZalnoRel.Droid.Views.Account.PaymentOptions;
using WelneRo.ZalnoRel.Droid.Views.Dispatch;
using WelneRo.ZalnoRel.Droid.Views.ForgotPassword;
using WelneRo.ZalnoRel.Droid.Views.Migration;
using WelneRo.ZalnoRel.Droid.Views.Onboarding;
using WelneRo.ZalnoRel.Droid.Views.Onboarding.OnboardingIntro;
using WelneRo.ZalnoRel.Droid.Views.Onboarding.OnboardingOutro;
using WelneRo.ZalnoRel.Droid.Views.Order.Delivery;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderConfirmation;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderGuestPersonalInfo;
using WelneRo.ZalnoRel.Droid.Views.Order.PickupTime;
using WelneRo.ZalnoRel.Droid.Views.ProductCustomization;
using WelneRo.ZalnoRel.Droid.Views.Rewards.Barcode;
using WelneRo.ZalnoRel.Droid.Views.Rewards.PointsDescription;
using WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsHistory;
using WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsDescription;
using WelneRo.ZalnoRel.Droid.Views.Shared;
using WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.FeeDetails;
using WelneRo.ZalnoRel.Droid.Views.Shared.Dialogs.InformationDetails;
using WelneRo.ZalnoRel.Droid.Views.SignUp;
using WelneRo.ZalnoRel.Droid.Views.StoreDetails;
using WelneRo.ZalnoRel.Droid.Views.UpdateApplication;
using WelneRo.ZalnoRel.Droid.Views.Unauthorized;
using WelneRo.ZalnoRel.Droid.Views.Welcome;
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
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Droid.Navigation
{
    /// <summary>
    /// Implements the presentation layer's navigation contract on top of the FlexiMvvm
    /// NavigationService base, whose Navigate, NavigateForResult, NavigateBack and dialog helpers
    /// perform the transitions. The class declares no fields, so each call works only from its
    /// arguments and the provider lookup.
    /// </summary>
    public class AppNavigationService : NavigationService, Presentation.Navigation.INavigationService
    {
        /// <summary>
        /// Resets the task to the welcome screen. No caller view is needed because the activity is
        /// started from the application context.
        /// </summary>
        public void NavigateToWelcome()
        {
            StartActivityWithoutBackstack<WelcomeActivity>();
        }

        /// <summary>
        /// Pushes the login activity over the caller's view, so the caller stays on the back stack.
        /// The TryGetView guard used here repeats in most methods below: a failed lookup means the
        /// request is dropped.
        /// </summary>
        public void NavigateToSignIn(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<LoginActivity>(navigationView);
            }
        }

        /// <summary>
        /// Opens the delivery address screen for a result. The result is typed only as the base
        /// Result, so the caller's handler gets no more specific result type from this request.
        /// </summary>
        public void NavigateToDeliveryInstructions(ILifecycleViewModelWithResultHandler fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                NavigateForResult<DeliveryAddressActivity, Result>(navigationView);
            }
        }

        /// <summary>
        /// Parameters go to the new activity, and unlike the delivery instructions request, nothing
        /// is expected back.
        /// </summary>
        public void NavigateToAdditionalDeliveryInfo(ILifecycleViewModel fromViewModel, DeliveryInfoParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<AdditionalDeliveryInfoActivity, DeliveryInfoParameters>(navigationView, parameters);
            }
        }

        public void NavigateToForgotPassword(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<ForgotPasswordActivity>(navigationView);
            }
        }

        public void NavigateToChangePassword(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<ChangePasswordActivity>(navigationView);
            }
        }

        /// <summary>
        /// A null parameters value is forwarded unchanged to the sign-up activity.
        /// </summary>
        public void NavigateToSignUp(ILifecycleViewModel fromViewModel, SignUpParameters parameters = null)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<SignUpActivity, SignUpParameters>(navigationView, parameters);
            }
        }

        public void NavigateToAccount(ILifecycleViewModelWithResultHandler fromViewModel, Presentation.ViewModels.Account.AccountParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                // The account parameters are passed in and a typed result comes back.
                NavigateForResult<AccountActivity, Presentation.ViewModels.Account.AccountParameters, Presentation.ViewModels.Account.AccountViewModelNavigateResult>(navigationView, parameters);
            }
        }

        /// <summary>
        /// Same target as the onboarding branch of NavigateToOnboardingOrHome, but the task is
        /// reset whatever the caller was.
        /// </summary>
        public void NavigateToOnboarding()
        {
            StartActivityWithoutBackstack<OnboardingIntroActivity>();
        }

        public void NavigateToOnboardingOutro(OnboardingViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<OnboardingOutroActivity>(navigationView);
            }
        }

        /// <summary>
        /// Picks the next screen by the caller's runtime type. The sign-up, account and three
        /// loyalty-migration view models lead to the onboarding intro, and any other caller leads
        /// to NavigateToHome(). A null caller fails every `is` test, so it also goes home. Both
        /// branches reset the task. Example: a HomeViewModel caller matches none of the five types
        /// and ends on MainActivity with MainItem.Home.
        /// </summary>
        public void NavigateToOnboardingOrHome(ILifecycleViewModel fromViewModel)
        {
            if ((fromViewModel is SignUpViewModel || fromViewModel is Presentation.ViewModels.Account.AccountViewModel
                || fromViewModel is MigrationLoyaltyPointViewModel || fromViewModel is MigrationLoyaltyPointVerifyViewModel 
                || fromViewModel is MigrationLoyaltyPointSuccessViewModel ))
            {
                StartActivityWithoutBackstack<OnboardingIntroActivity>();
            }
            else
            {
                NavigateToHome();
            }
        }

        public void NavigateToOnboardingPager(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<OnboardingActivity>(navigationView);
            }
        }

        /// <summary>
        /// Resets the task to MainActivity and tells it, through MainViewModelParameters, to open
        /// on the home item. The overload that takes a MainViewModel instead swaps the content of a
        /// MainActivity that is already running.
        /// </summary>
        public void NavigateToHome()
        {
            StartActivityWithoutBackstack<MainActivity>(new MainViewModelParameters { MainItem = MainItem.Home });
        }

        /// <summary>
        /// This method and NavigateToUnauthorized both clear the task, so the screen that triggered
        /// them cannot be reached with Back.
        /// </summary>
        public void NavigateToUpdateApplication()
        {
            StartActivityWithoutBackstack<UpdateApplicationActivity>();
        }

        public void NavigateToUnauthorized()
        {
            StartActivityWithoutBackstack<UnauthorizedActivity>();
        }

        /// <summary>
        /// TryGetActivity resolves the caller's activity directly as a MainActivity, and the home
        /// fragment replaces its current content. A null parameters value is passed on to
        /// HomeFragment.NewInstance.
        /// </summary>
        public void NavigateToHome(MainViewModel fromViewModel, HomeParameters parameters = null)
        {
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out MainActivity activity))
            {
                var fragment = HomeFragment.NewInstance(parameters);
                activity.SetContent(fragment);
            }
        }

        public void NavigateToOrder()
        {
            // Task-reset counterpart of the order tab. It differs from NavigateToHome() only in
            // the MainItem it requests.
            StartActivityWithoutBackstack<MainActivity>(new MainViewModelParameters { MainItem = MainItem.Order  });
        }

        /// <summary>
        /// Swaps the menu fragment into the existing main activity, which is how the order item is
        /// shown without starting an activity.
        /// </summary>
        public void NavigateToOrder(MainViewModel fromViewModel, MenuParameters parameters)
        {
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out MainActivity activity))
            {
                var fragment = MenuFragment.NewInstance(parameters);
                activity.SetContent(fragment);
            }
        }

        /// <summary>
        /// Rather than setting the menu fragment itself, this runs the main view model's
        /// NavigateToItemCommand with MainItem.Order, so the main screen's own item switching takes
        /// over. The home view must live in a MainActivity, because the as-cast gives null for any
        /// other activity and the next line dereferences it.
        /// </summary>
        public void NavigateToOrder(HomeViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                var activity = navigationView.GetActivity() as MainActivity;
                activity.ViewModel.NavigateToItemCommand.Execute(MainItem.Order);
            }
        }

        public void NavigateToRewards(MainViewModel fromViewModel, RewardsParameters parameters)
        {
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out MainActivity activity))
            {
                var fragment = RewardsFragment.NewInstance(parameters);
                activity.SetContent(fragment);
            }
        }

        /// <summary>
        /// Task-reset entry to the rewards item of MainActivity. The MainViewModel overload above
        /// switches the content of an existing main screen instead.
        /// </summary>
        public void NavigateToRewards()
        {
            StartActivityWithoutBackstack<MainActivity>(new MainViewModelParameters { MainItem = MainItem.Rewards });
        }

        /// <summary>
        /// Shows the coupon-code flyout as a dialog whose CouponCodeResult returns to the caller's
        /// result handler. The fragment instance is built here with its parameters and then handed
        /// to the base helper.
        /// </summary>
        public void NavigateToCouponCode(ILifecycleViewModelWithResultHandler fromViewModel, CouponCodeParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                var dialogFragment = CouponCodeFlyoutFragment.NewInstance(parameters);
                NavigateToDialogFragmentForResult<CouponCodeFlyoutFragment, CouponCodeResult>(navigationView, dialogFragment);
            }
        }

        /// <summary>
        /// Same dialog pattern without a result: the caller is not notified when the success flyout
        /// closes.
        /// </summary>
        public void NavigateToCouponCodeSuccess(ILifecycleViewModel fromViewModel, CouponCodeSuccessParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                var dialogFragment = CouponCodeSuccessFlyoutFragment.NewInstance(parameters);
                NavigateToDialogFragment(navigationView, dialogFragment);
            }
        }

        public void NavigateToInformationDetails(ILifecycleViewModel fromViewModel, InformationDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                var dialogFragment = InformationDetailsFlyoutFragment.NewInstance(parameters);
                NavigateToDialogFragment(navigationView, dialogFragment);
            }
        }

        /// <summary>
        /// Favorites is another content swap inside MainActivity, and a null parameters value is
        /// passed on to FavoritesFragment.NewInstance.
        /// </summary>
        public void NavigateToFavorites(MainViewModel fromViewModel, FavoritesParameters parameters = null)
        {
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out MainActivity activity))
            {
                var fragment = FavoritesFragment.NewInstance(parameters);
                activity.SetContent(fragment);
            }
        }

        public void NavigateToOrderReview(MainViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out MainActivity activity))
            {
                var fragment = OrderReviewFragment.NewInstance();
                activity.SetContent(fragment);
            }
        }

        /// <summary>
        /// The checkout runs as a separate activity for an OrderCheckoutResult, which comes back to
        /// the order review through the result handler.
        /// </summary>
        public void NavigateToOrderCheckout(OrderReviewViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                NavigateForResult<OrderCheckoutActivity, OrderCheckoutResult>(navigationView);
            }
        }

        public void NavigateToOrderConfirmation(ILifecycleViewModel fromViewModel, OrderConfirmationViewModelParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<OrderConfirmationActivity, OrderConfirmationViewModelParameters>(navigationView, parameters);
            }
        }

        /// <summary>
        /// Menu category, menu search and both product details overloads place their fragment with
        /// SetContent(fragment, false), while the tab methods above use the one-argument form. The
        /// activity is cast with as, so the caller's view must be hosted in a MainActivity.
        /// </summary>
        public void NavigateToMenuCategoryDetails(ILifecycleViewModel fromViewModel, MenuCategoryParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                FragmentActivity activity = navigationView.GetActivity();
                var fragment = MenuCategoryFragment.NewInstance(parameters);
                (activity as MainActivity).SetContent(fragment, false);
            }
        }

        public void NavigateToMenuSearch(ILifecycleViewModel fromViewModel, MenuSearchParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                FragmentActivity activity = navigationView.GetActivity();
                var fragment = MenuSearchFragment.NewInstance(parameters);
                (activity as MainActivity).SetContent(fragment, false);
            }
        }

        /// <summary>
        /// This overload resolves MainActivity directly from the main view model. The next overload
        /// reaches the same fragment from any view model through its view's activity.
        /// </summary>
        public void NavigateToProductDetails(MainViewModel fromViewModel, ProductDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out MainActivity activity))
            {
                var fragment = ProductDetailsFragment.NewInstance(parameters);
                activity.SetContent(fragment, false);
            }
        }

        public void NavigateToProductDetails(ILifecycleViewModel fromViewModel, ProductDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                FragmentActivity activity = navigationView.GetActivity();
                var fragment = ProductDetailsFragment.NewInstance(parameters);
                (activity as MainActivity).SetContent(fragment, false);
            }
        }

        /// <summary>
        /// Store details, product customization and pickup time all send parameters and expect a
        /// typed result. Each one names the result type that the caller's handler receives.
        /// </summary>
        public void NavigateToStoreDetails(ILifecycleViewModelWithResultHandler fromViewModel, StoreDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                NavigateForResult<StoreDetailsActivity, StoreDetailsParameters, StoreDetailsResult>(navigationView, parameters);
            }
        }

        public void NavigateToProductCustomization(ILifecycleViewModelWithResultHandler fromViewModel, ProductCustomizationParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                NavigateForResult<ProductCustomizationActivity, ProductCustomizationParameters, ProductCustomizationResult>(navigationView, parameters);
            }
        }

        public void NavigateToPickupTime(ILifecycleViewModelWithResultHandler fromViewModel, PickupTimeParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                NavigateForResult<PickupTimeActivity, PickupTimeParameters, PickupTimeResult>(navigationView, parameters);
            }
        }

        /// <summary>
        /// Closes the caller's view through the base NavigateBack without passing any result.
        /// </summary>
        public void NavigateBack(ILifecycleViewModel fromViewModel, bool animation)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                NavigateBack(navigationView);
            }
        }

        /// <summary>
        /// Closes the view and passes resultCode and result back to the screen that opened it for a
        /// result. TResult is constrained to Result to fit the base helper's signature.
        /// </summary>
        public void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result, bool animated = true)
            where TResult : Result
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResult<TResult>> navigationView))
            {
                NavigateBack(navigationView, resultCode, result);
            }
        }

        /// <summary>
        /// The gift-card dialog is found as a plain fragment and closed with
        /// DismissAllowingStateLoss, which commits the removal even after the activity has saved
        /// its state. The credit-card overload below uses TryGetDialogFragment and a plain Dismiss
        /// instead.
        /// </summary>
        public void NavigateBack(AddGiftCardViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetFragment(fromViewModel, out AddGiftCardDialogFragment dialogFragment))
            {
                dialogFragment.DismissAllowingStateLoss();
            }
        }

        public void NavigateBack(AddCreditCardViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetDialogFragment(fromViewModel, out AddCreditCardDialogFragment dialogFragment))
            {
                dialogFragment.Dismiss();
            }
        }

        /// <summary>
        /// AllAdditionsFragment is a content fragment inside MainActivity, so its result is packed
        /// into an Intent and delivered by hand. It goes to the target fragment set in
        /// NavigateToAllAdditions with the stored TargetRequestCode and the ResultCode cast to int.
        /// With no target fragment, the host activity gets the result if it implements
        /// ICustomNavigationView. Delivery happens before PopBackStack, so the receiver runs while
        /// the additions fragment is still on the stack. If neither receiver exists, the result is
        /// dropped and the fragment is still popped.
        /// </summary>
        public void NavigateBack(AllAdditionsViewModel fromViewModel, ResultCode resultCode, AllAdditionsResult result)
        {
            if (NavigationViewProvider.TryGetFragment(fromViewModel, out AllAdditionsFragment allAdditionsFragment))
            {
                var intent = new Intent();
                intent.PutResult(result);

                if (allAdditionsFragment.TargetFragment != null)
                {
                    allAdditionsFragment.TargetFragment.OnActivityResult(allAdditionsFragment.TargetRequestCode, (int)resultCode, intent);
                }
                else if (allAdditionsFragment.Activity is ICustomNavigationView customNavigationView)
                {
                    customNavigationView.OnActivityResult(allAdditionsFragment.TargetRequestCode, (int)resultCode, intent);
                }

                allAdditionsFragment.FragmentManager.PopBackStack();
            }
        }

        /// <summary>
        /// Returns from product details straight to the main activity's root content rather than
        /// one step back. The pop is asynchronous and not awaited, so this method returns before it
        /// completes. Nothing happens when the fragment's activity is not a MainActivity.
        /// </summary>
        public void NavigateBackToMenu(ProductDetailsViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetFragment(fromViewModel, out ProductDetailsFragment productDetailsFragment))
            {
                if (productDetailsFragment.Activity is MainActivity activity)
                {
                    activity.PopBackStackToRootContentAsync().FireAndForget();
                }
            }
        }

        public void NavigateToPointsDescription(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<PointsDescriptionActivity>(navigationView);
            }
        }

        /// <summary>
        /// For a sign-up caller, NavigateToHome first resets the task to the main activity. The
        /// check has no else, so the lookup below still runs for every caller, sign-up included,
        /// and pushes the migration screen from the caller's view when one is found.
        /// </summary>
        public void NavigateToMigrationLoyaltyPoint(ILifecycleViewModel fromViewModel, MigrationLoyaltyPointParameters parameters = null)
        {
            if (fromViewModel is SignUpViewModel)
            {
                NavigateToHome();
            }
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<MigrationLoyaltyPointActivity, MigrationLoyaltyPointParameters>(navigationView, parameters);
            }
        }

        /// <summary>
        /// Makes the verify screen the only activity in the task. Parameters are attached to the
        /// intent only when they are non-null.
        /// </summary>
        public void NavigateToMigrationLoyaltyPointVerify(MigrationLoyaltyPointParameters parameters = null)
        {
            StartActivityWithoutBackstack<MigrationLoyaltyPointVerifyActivity>(parameters);
        }

        /// <summary>
        /// The caller is not used. The request goes to the parameters-only overload, so an
        /// entry-screen caller gets the same task reset.
        /// </summary>
        public void NavigateToMigrationLoyaltyPointVerify(EntryViewModel fromViewModel, MigrationLoyaltyPointParameters parameters)
        {
            NavigateToMigrationLoyaltyPointVerify(parameters);
        }

        public void NavigateToMigrationLoyaltyPointSuccess(ILifecycleViewModel fromViewModel, MigrationLoyaltyPointParameters parameters = null)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<MigrationLoyaltyPointSuccessActivity, MigrationLoyaltyPointParameters>(navigationView, parameters);
            }
        }

        public void NavigateToAccountInfo(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<AccountInfoActivity>(navigationView);
            }
        }

        public void NavigateToMessagingPreferences(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<MessagingPreferencesActivity>(navigationView);
            }
        }

        public void NavigateToPaymentOptions(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<PaymentOptionsActivity>(navigationView);
            }
        }

        /// <summary>
        /// The guest personal-info screen is opened for a PersonalInfoResult that returns to the
        /// caller's handler.
        /// </summary>
        public void NavigateToOrderGuestPersonalInfo(ILifecycleViewModelWithResultHandler fromViewModel, OrderGuestPersonalInfoViewModelParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                NavigateForResult<OrderGuestPersonalInfoActivity, OrderGuestPersonalInfoViewModelParameters, Presentation.ViewModels.Order.OrderGuestPersonalInfo.PersonalInfoResult>(navigationView, parameters);
            }
        }

        public void NavigateToEnterBarcode(ILifecycleViewModel fromViewModel, BarcodeViewModelParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<BarcodeActivity, BarcodeViewModelParameters>(navigationView, parameters);
            }
        }

        /// <summary>
        /// Both branches show the dialog on the hosting activity's SupportFragmentManager, even
        /// when the caller is a fragment, so the activity owns the dialog. The tag is the name
        /// under which the fragment manager stores the dialog. It is closed through
        /// NavigateBack(AddGiftCardViewModel).
        /// </summary>
        public void NavigateToAddGiftCard(ILifecycleViewModel fromViewModel, AddGiftCardParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                var dialogFragment = AddGiftCardDialogFragment.NewInstance(parameters);

                navigationView.As(
                    activity => dialogFragment.Show(activity.SupportFragmentManager, "AddGiftCardDialog"),
                    fragment => dialogFragment.Show(fragment.Activity.SupportFragmentManager, "AddGiftCardDialog"));
            }
        }

        /// <summary>
        /// Same pattern as the gift-card dialog, with its own tag. It is closed through
        /// NavigateBack(AddCreditCardViewModel).
        /// </summary>
        public void NavigateToAddCreditCard(ILifecycleViewModel fromViewModel, AddCreditCardParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                var dialogFragment = AddCreditCardDialogFragment.NewInstance(parameters);

                navigationView.As(
                    activity => dialogFragment.Show(activity.SupportFragmentManager, "AddCreditCardDialog"),
                    fragment => dialogFragment.Show(fragment.Activity.SupportFragmentManager, "AddCreditCardDialog"));
            }
        }

        public void NavigateToDietaryPreferences(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<DietaryRestrictionsPreferencesActivity>(navigationView);
            }
        }

        /// <summary>
        /// Opens the additions list as a content fragment in MainActivity and links it back to the
        /// calling fragment. NavigateBack(AllAdditionsViewModel, …) later reads this link as
        /// TargetFragment and TargetRequestCode.
        /// </summary>
        public void NavigateToAllAdditions(ILifecycleViewModelWithResultHandler fromViewModel, AllAdditionsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> navigationView))
            {
                // Taken before the As call so that the fragment branch can reach MainActivity.
                // Because of the as-cast, the host must be a MainActivity.
                FragmentActivity hostView = navigationView.GetActivity();
                var fragment = AllAdditionsFragment.NewInstance(parameters);

                // The request code is obtained from the caller's view for
                // DefaultResultMapper<AllAdditionsResult>, and the same code returns to the caller
                // in NavigateBack.
                var requestCode = navigationView.RequestCode.GetFor<DefaultResultMapper<AllAdditionsResult>>();

                // The activity branch is empty, so only a caller whose view is a fragment gets the
                // additions screen. An activity caller sees nothing happen.
                navigationView.As(
                    activity => { },
                    fragmentHost =>
                {
                    fragment.SetTargetFragment(fragmentHost, requestCode);

                    (hostView as MainActivity).SetContent(fragment, false);
                });
            }
        }

        public void NavigateToAuthorizationType(ILifecycleViewModel fromViewModel, AuthorizationTypeParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<AuthorizationTypeActivity, AuthorizationTypeParameters>(navigationView, parameters);
            }
        }

        public void NavigateToAddressOutside(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                Navigate<AddressOutsideDeliveryAreaActivity>(navigationView);
            }
        }

        /// <summary>
        /// Uses a pattern match, so unlike the menu and product methods, a host that is not a
        /// MainActivity is skipped without error.
        /// </summary>
        public void NavigateToRewardsHistory(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                var activity = navigationView.GetActivity();
                var fragment = RewardsHistoryFragment.NewInstance();

                if (activity is MainActivity mainActivity)
                {
                    mainActivity.SetContent(fragment, false);
                }
            }
        }

        /// <summary>
        /// Resets the task to MainActivity on the favorites item and copies FavoriteItem from
        /// parameters, or uses the type's default when parameters is null. The start is issued
        /// synchronously, so the returned task is already completed.
        /// </summary>
        public Task NavigateToFavorites(FavoritesParameters parameters = null)
        {
            StartActivityWithoutBackstack<MainActivity>(new MainViewModelParameters { MainItem = MainItem.Favorites, FavoriteItem = parameters != null ? parameters.FavoriteItem : default });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Rewards description and fee details are dialogs that report nothing back to the caller.
        /// </summary>
        public void NavigateToRewardsDescription(ILifecycleViewModel fromViewModel, RewardsDescriptionParameters parameters = null)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                var dialogFragment = RewardsDescriptionFlyoutFragment.NewInstance(parameters);
                NavigateToDialogFragment(navigationView, dialogFragment);
            }
        }

        public void NavigateToFeeDetails(ILifecycleViewModel fromViewModel, Presentation.Shared.FeeDetails.FeeDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> navigationView))
            {
                var dialogFragment = FeeDetailsFlyoutFragment.NewInstance(parameters);
                NavigateToDialogFragment(navigationView, dialogFragment);
            }
        }

        /// <summary>
        /// Starts TActivity from the application context rather than from a caller's activity,
        /// which is why NewTask is required. NewTask together with ClearTask finishes every
        /// activity already in the task, so the new screen becomes the task's root and Back has no
        /// earlier screen to return to.
        /// </summary>
        private void StartActivityWithoutBackstack<TActivity>(Parameters parameters = null)
            where TActivity : Android.App.Activity
        {
            var intent = new Intent(Android.App.Application.Context, typeof(TActivity));

            intent.AddFlags(ActivityFlags.NewTask);
            intent.AddFlags(ActivityFlags.ClearTask);
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.SingleTop);

            // When parameters is null, the intent is sent with no parameters attached.
            if (parameters != null)
            {
                intent.PutParameters(parameters);
            }

            Android.App.Application.Context.StartActivity(intent);
        }
    }
}
