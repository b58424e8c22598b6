/*
 * Registers the presentation layer's services, mediators and view models in the app's two
 * containers, and later adds the deep-link handlers. Register runs the base step, then takes the
 * IServiceCollection and the ISimpleIoc from the config. It adds the operation factory, then the
 * mediators, the interactors and every view model as factory lambdas, and then installs a
 * lifecycle view model factory built over simpleIoc. Startup runs the base step, then gets a
 * service provider from the collection. It fills the IPridetecDeepLinkHandler registry with one
 * handler per deep-link target. Each lambda looks up its constructor arguments only when the
 * container runs it, not when it is registered.
 */
using System;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.ZalnoRel.Application.Facebook;
using WelneRo.ZalnoRel.Application.Services.AppStore;
using WelneRo.ZalnoRel.Application.Services.Apple;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.Barcode;
using WelneRo.ZalnoRel.Application.Services.Concurrency;
using WelneRo.ZalnoRel.Application.Services.GiftCard;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.LinkOut;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.Services.UserContext;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Infrastructure.Dialogs;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.Operations;
using WelneRo.ZalnoRel.Presentation.Shared.FeeDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.AccountInfo;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.ChangePassword;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.Dietary;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.MessagingPreferences;
using MessagingPreferencesViewModel = WelneRo.ZalnoRel.Presentation.ViewModels.Account.MessagingPreferences.MessagingPreferencesViewModel;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account.PaymentOptions;
using WelneRo.ZalnoRel.Presentation.ViewModels.AuthorizationType;
using WelneRo.ZalnoRel.Presentation.ViewModels.Barcode;
using WelneRo.ZalnoRel.Presentation.ViewModels.CreditCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dialog.InformationDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FavoriteProducts;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders;
using WelneRo.ZalnoRel.Presentation.ViewModels.ForgotPassword;
using WelneRo.ZalnoRel.Presentation.ViewModels.GiftCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.LoyaltyPoints;
using WelneRo.ZalnoRel.Presentation.ViewModels.Login;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuSearch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;
using WelneRo.ZalnoRel.Presentation.ViewModels.Offers;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.Upsells;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientReplacement;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductCustomization.IngredientSubstitution;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.AllAdditions;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.Coupons;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsHistory;
using WelneRo.ZalnoRel.Presentation.ViewModels.SignUp;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Unauthorized;
using WelneRo.ZalnoRel.Presentation.ViewModels.UpdateApplication;
using WelneRo.ZalnoRel.Presentation.ViewModels.Welcome;
using DeeplinkAccount = WelneRo.ZalnoRel.Presentation.ViewModels.Account.AccountDeepLinkHandler;
using DeeplinkFavorites = WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FavoritesDeepLinkHandler;
using DeeplinkFeaturedProducts = WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedDeepLinkHandler;
using DeeplinkHome = WelneRo.ZalnoRel.Presentation.ViewModels.Home.HomeDeepLinkHandler;
using DeeplinkLocations = WelneRo.ZalnoRel.Presentation.ViewModels.Map.LocationsDeepLinkHandler;
using DeeplinkMenu = WelneRo.ZalnoRel.Presentation.ViewModels.Menu.MenuDeepLinkHandler;
using DeeplinkMenuCategory = WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory.MenuCategoryDeepLinkHandler;
using DeeplinkProduct = WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails.ProductDeepLinkHandler;
using DeeplinkRecentOrders = WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrdersDeepLinkHandler;
using DeeplinkRewards = WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.RewardsDeepLinkHandler;
using DeeplinkUnlockReward = WelneRo.ZalnoRel.Presentation.ViewModels.Rewards.UnlockRewardDeepLinkHandler;
using Environment = Xamarin.Essentials.DevicePlatform;
using Platform = Xamarin.Essentials.DeviceInfo;

namespace WelneRo.ZalnoRel.Presentation.Bootstrappers
{
    /// <summary>
    /// Keeps no fields of its own. Everything it sets up lives in the containers reached through
    /// BootstrapperConfig and in the static factory of LifecycleViewModelProvider.
    /// </summary>
    public class PresentationBootstrapper : BootstrapperBase
    {
        /// <summary>
        /// Fetches both containers and passes them to three setup steps in a fixed order. simpleIoc
        /// is later passed as an IServiceProvider, so the lifecycle view model factory works over
        /// the same registrations made here.
        /// </summary>
        public override void Register(BootstrapperConfig config)
        {
            // Runs the base registrations before this layer adds its own.
            base.Register(config);

            // Two containers are used side by side. serviceCollection receives the operation
            // factory and the two interactors. simpleIoc receives the mediators,
            // IOrderOptionsService and every view model. Even the serviceCollection lambdas
            // resolve their arguments through simpleIoc.
            IServiceCollection serviceCollection = config.GetServiceCollection();
            ISimpleIoc simpleIoc = config.GetSimpleIoc();

            // Adds the operation factory. Most view models and several services below take
            // IOperationFactory as a constructor argument.
            SetupDependencies(serviceCollection, simpleIoc);
            SetupViewModels(serviceCollection, simpleIoc);
            // Runs last, after all view model registrations exist. It replaces the process-wide
            // factory that LifecycleViewModelProvider uses.
            SetupViewModelProvider(simpleIoc);
        }

        /// <summary>
        /// Adds only the IOperationFactory registration, and adds it to the service collection
        /// rather than to simpleIoc.
        /// </summary>
        private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // The serviceProvider argument is ignored. The factory is built against the captured
            // simpleIoc, so operations resolve their dependencies from the same container as the
            // view models. Singleton reuse means one factory and one CompositePridetecErrorHandler
            // for the whole app.
            serviceCollection.Add<IOperationFactory, OperationFactory>(serviceProvider => new OperationFactory(simpleIoc, new CompositePridetecErrorHandler()), FlexiMvvm.Ioc.Reuse.Singleton);
        }

        /// <summary>
        /// Each entry pairs a type with a lambda and a reuse mode. Singleton entries are built at
        /// most once by the container, Transient entries are built anew on each request, and the
        /// mediators and IOrderOptionsService use WeakReference reuse. The argument lists are
        /// positional, so each must match the order of its constructor's parameters.
        /// </summary>
        private void SetupViewModels(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // ProductCustomizationViewModel, IngredientSubstitutionViewModel and
            // IngredientReplacementViewModel below all take this mediator. They reach each other
            // only through the instance the container hands out here.
            simpleIoc.Register<IProductCustomizationMediator>(
                () => new ProductCustomizationMediator(),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // The most widely shared mediator here. MainViewModel, HomeViewModel and
            // RewardsViewModel take it, as do the favorite products, recent orders, order review,
            // menu category, menu search, product details, rewards history and offers view models.
            simpleIoc.Register<IMainMediator>(
                () => new MainMediator(),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // This mediator and the checkout mediator resolve their arguments with
            // GetRequiredService instead of Get, so a missing registration fails when the mediator
            // is first built. HomeViewModel and RewardsViewModel both receive it.
            simpleIoc.Register<ILoyaltyMediator>(
                () => new LoyaltyMediator(simpleIoc.GetRequiredService<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // OrderReviewViewModel is the only consumer of this mediator in the registrations
            // shown.
            simpleIoc.Register<IOrderReviewMediator>(
                () => new OrderReviewMediator(),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // MapLocationsViewModel, MapViewModel and LocationsViewModel share this mediator.
            simpleIoc.Register<IMapMediator>(
                () => new MapMediator(),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // OnboardingViewModel, PreferredLocationViewModel and
            // OnboardingDietaryRestrictionsViewModel take this mediator.
            simpleIoc.Register<IOnboardingMediator>(
                () => new OnboardingMediator(),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // Needs the IOperationFactory added in SetupDependencies, so that step must have run
            // before this mediator is first resolved. OrderCheckoutViewModel, AddGiftCardViewModel
            // and AddCreditCardViewModel receive it.
            simpleIoc.Register<IOrderCheckoutMediator>(
                () => new OrderCheckoutMediator(
                    simpleIoc.GetRequiredService<IOperationFactory>(),
                    simpleIoc.GetRequiredService<IOrderService>()),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // A service placed in the view-model container with WeakReference reuse. Many view
            // models below take it, including LocationBarViewModel, and MainViewModel receives
            // LocationBarViewModel in turn. Resolving MainViewModel therefore pulls this service
            // in through two levels.
            simpleIoc.Register<IOrderOptionsService>(
                () => new OrderOptionsService(simpleIoc.Get<IOrderService>(),
                                              simpleIoc.Get<IInAppNotificationService>(),
                                              simpleIoc.Get<IDispatchFlowNavigationService>(),
                                              simpleIoc.Get<IUserInteractionService>(),
                                              simpleIoc.Get<IFavoriteLocationService>(),
                                              simpleIoc.Get<IOperationFactory>(),
                                              simpleIoc.Get<ILocationService>(),
                                              simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // Added to serviceCollection, yet the serviceProvider parameter is ignored and every
            // argument comes from simpleIoc. With Transient reuse, each resolution builds a new
            // interactor. AddDeepLinkHandlers resolves it once per handler, so its eleven handlers
            // get eleven separate interactors.
            serviceCollection.Add<IOnboardingCompletionInteractor, OnboardingCompletionInteractor>(serviceProvider =>
                new OnboardingCompletionInteractor(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IUserContextService>()),
                FlexiMvvm.Ioc.Reuse.Transient);

            // Follows the same pattern as the onboarding interactor: Transient, built from
            // simpleIoc, registered in serviceCollection. OrderReviewViewModel fetches it through
            // simpleIoc.Get.
            serviceCollection.Add<IUpsellPickerInteractor, UpsellPickerInteractor>(serviceProvider =>
                new UpsellPickerInteractor(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IOrderService>()),
                FlexiMvvm.Ioc.Reuse.Transient
            );

            // Parameterless and Singleton, so every consumer that resolves it through simpleIoc
            // shares one instance for the life of the container.
            simpleIoc.Register<DispatchFlowNavigationViewModel>(
                () => new DispatchFlowNavigationViewModel(),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Uses WeakReference reuse. MainViewModel takes this view model as a constructor
            // argument, so the location bar it holds comes from this registration.
            simpleIoc.Register<LocationBarViewModel>(
                () => new LocationBarViewModel(
                    simpleIoc.Get<IOrderOptionsService>()),
                FlexiMvvm.Ioc.Reuse.WeakReference);

            // Singleton, like AdditionalDeliveryInfoViewModel below. A later visit to the
            // delivery-address screen gets the same instance, with whatever values the earlier
            // visit left in it.
            simpleIoc.Register<SearchDeliveryAddressViewModel>(
                () => new SearchDeliveryAddressViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ILocationService>(),
                    simpleIoc.Get<IDispatchFlowNavigationService>(),
                    simpleIoc.Get<IOrderOptionsService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Combines the dispatch-flow navigation, the user service, order options and
            // locations. Unlike most screens here, it takes no INavigationService.
            simpleIoc.Register<AdditionalDeliveryInfoViewModel>(
                () => new AdditionalDeliveryInfoViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IDispatchFlowNavigationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<ILocationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The only registration here that takes IAppStartupService. It also takes the
            // authentication, user context and user services.
            simpleIoc.Register<EntryViewModel>(
                () => new EntryViewModel(
                    simpleIoc.Get<IAppStartupService>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IUserContextService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOperationFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // A Singleton with navigation, authentication, operations and logging.
            simpleIoc.Register<WelcomeViewModel>(
                () => new WelcomeViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // On iOS the Apple sign-in service is resolved and passed as the last argument. On any
            // other platform the constructor gets null and simpleIoc.Get<IAppleSignInService> is
            // never called, so that service does not have to be registered there. The platform
            // check runs when the lambda runs, not at registration.
            simpleIoc.Register<SignUpViewModel>(
                () => new SignUpViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IPlatformInteractions>(),
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IFacebookService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    Xamarin.Essentials.DeviceInfo.Platform == Environment.iOS ? simpleIoc.Get<IAppleSignInService>() : null),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Uses the same iOS-only rule for the last argument as SignUpViewModel. On Android,
            // for example, it receives null.
            simpleIoc.Register<LoginViewModel>(
                () => new LoginViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IFacebookService>(),
                    Xamarin.Essentials.DeviceInfo.Platform == Environment.iOS ? simpleIoc.Get<IAppleSignInService>() : null),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The third view model with the iOS-only Apple sign-in argument. Each lambda repeats
            // the platform check on its own.
            simpleIoc.Register<AuthorizationTypeViewModel>(
                () => new AuthorizationTypeViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IFacebookService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    Xamarin.Essentials.DeviceInfo.Platform == Environment.iOS ? simpleIoc.Get<IAppleSignInService>() : null),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes INavigationService, IUserService, the operation factory and in-app
            // notifications.
            simpleIoc.Register<ForgotPasswordViewModel>(
                () => new ForgotPasswordViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IInAppNotificationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes IDispatchFlowNavigationService as well as INavigationService, and shares
            // IMapMediator with the two map view models below.
            simpleIoc.Register<MapLocationsViewModel>(
                () => new MapLocationsViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IMapMediator>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IDispatchFlowNavigationService>(),
                    simpleIoc.Get<IFavoriteLocationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Resolves IGeolocationService alongside ILocationService, and uses the shared
            // IMapMediator.
            simpleIoc.Register<MapViewModel>(
                () => new MapViewModel(
                    simpleIoc.Get<ILocationService>(),
                    simpleIoc.Get<IGeolocationService>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IMapMediator>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IInAppNotificationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes the same eight arguments as MapViewModel, in the same order, plus
            // IBritefenService at the end.
            simpleIoc.Register<LocationsViewModel>(
                () => new LocationsViewModel(
                    simpleIoc.Get<ILocationService>(),
                    simpleIoc.Get<IGeolocationService>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IMapMediator>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IBritefenService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // One of four view models here that take ISessionContainer. The others are
            // OrderCheckoutViewModel, ChangePasswordViewModel and PaymentOptionsViewModel.
            simpleIoc.Register<AccountViewModel>(
                () => new AccountViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ISessionContainer>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IPlatformInteractions>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<ILinkOutService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The account-side dietary screen. OnboardingDietaryRestrictionsViewModel below is a
            // separate Singleton that also takes IUserService.
            simpleIoc.Register<DietaryRestrictionsPreferencesViewModel>(
                () => new DietaryRestrictionsPreferencesViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IInAppNotificationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // LocationBarViewModel is resolved through simpleIoc as the last argument. Building
            // MainViewModel therefore also builds the location bar, or reuses it, which in turn
            // resolves IOrderOptionsService.
            simpleIoc.Register<MainViewModel>(
                () => new MainViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<ISchedulerProvider>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<LocationBarViewModel>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Receives the deep-link lookup over IPridetecDeepLinkHandler. The handlers for that
            // type are added in Startup, after all of these registrations.
            simpleIoc.Register<HomeViewModel>(
                () => new HomeViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IFavoriteProductsService>(),
                    simpleIoc.Get<IGiftCardService>(),
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<IFeaturedProductsService>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<IPushNotificationsPermissionRequester>(),
                    simpleIoc.Get<IUserTrackingPermissionRequester>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IBritefenService>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<IRemoteConfigService>(),
                    simpleIoc.Get<IDynamicImagesService>(),
                    simpleIoc.Get<ICallToActionsService>(),
                    simpleIoc.Get<IDeepLinkHandlerLookup<IPridetecDeepLinkHandler>>(),
                    simpleIoc.Get<ISuggestedSellService>(),
                    simpleIoc.Get<ILoyaltyMediator>(),
                    simpleIoc.Get<ISchedulerProvider>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Also receives the IPridetecDeepLinkHandler lookup, so rewards content can act on the
            // same deep links as the home screen.
            simpleIoc.Register<RewardsViewModel>(
                () => new RewardsViewModel(
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IBritefenService>(),
                    simpleIoc.Get<IDynamicImagesService>(),
                    simpleIoc.Get<IDeepLinkHandlerLookup<IPridetecDeepLinkHandler>>(),
                    simpleIoc.Get<ICallToActionsService>(),
                    simpleIoc.Get<ILoyaltyMediator>(),
                    simpleIoc.Get<IPlatformInteractions>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Coupon entry and its success screen, at the next registration, are separate
            // Singletons. Only this one takes the loyalty service and the operation factory.
            simpleIoc.Register<CouponCodeViewModel>(
                () => new CouponCodeViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ILoyaltyService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only INavigationService.
            simpleIoc.Register<CouponCodeSuccessViewModel>(
                () => new CouponCodeSuccessViewModel(
                    simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only INavigationService.
            simpleIoc.Register<InformationDetailsViewModel>(
                () => new InformationDetailsViewModel(
                    simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes just the operation factory and IUserService. The favorite products, recent
            // orders and featured products lists each have their own view model registered
            // separately.
            simpleIoc.Register<FavoritesViewModel>(
                () => new FavoritesViewModel(simpleIoc.Get<IOperationFactory>(),
                                             simpleIoc.Get<IUserService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes both IFavoriteProductsService and IOrderService, together with the shared main
            // mediator.
            simpleIoc.Register<FavoriteProductsViewModel>(
                () => new FavoriteProductsViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IFavoriteProductsService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IOrderOptionsService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes the same set of services as FavoriteProductsViewModel except
            // IFavoriteProductsService, but in a different order. Each lambda follows its own
            // constructor's parameter order.
            simpleIoc.Register<RecentOrdersViewModel>(
                () => new RecentOrdersViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IOrderOptionsService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes INavigationService and IOrderingNavigationService, its own review mediator and
            // the main mediator. Because this view model is a Singleton, the Transient
            // IUpsellPickerInteractor is resolved only when the view model is first built.
            simpleIoc.Register<OrderReviewViewModel>(
                () => new OrderReviewViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOrderingNavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IOrderReviewMediator>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<IFavoriteProductsService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IBritefenService>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<IUpsellPickerInteractor>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The only registration here that takes IOrderContainer and IEnvironmentConfig. It
            // also uses the checkout mediator shared with the gift card and credit card screens.
            simpleIoc.Register<OrderCheckoutViewModel>(
                () => new OrderCheckoutViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ISessionContainer>(),
                    simpleIoc.Get<IOrderContainer>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<IPaymentService>(),
                    simpleIoc.Get<IOrderCheckoutMediator>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IBritefenService>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IEnvironmentConfig>(),
                    simpleIoc.Get<ILoyaltyService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes IOrderingNavigationService alongside INavigationService, like
            // OrderReviewViewModel.
            simpleIoc.Register<OrderConfirmationViewModel>(
                () => new OrderConfirmationViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IPlatformInteractions>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOrderingNavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // A Singleton, while MenuCategoryViewModel below is Transient. All menu screens share
            // the single menu view model.
            simpleIoc.Register<MenuViewModel>(
                () => new MenuViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IFeaturedProductsService>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<IDispatchFlowNavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Transient, so every resolution builds a fresh view model. Two category screens
            // resolved one after the other are separate instances.
            simpleIoc.Register<MenuCategoryViewModel>(
                () => new MenuCategoryViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IBritefenService>(),
                    simpleIoc.Get<IOrderOptionsService>()),
                FlexiMvvm.Ioc.Reuse.Transient);

            // Takes the menu service, the operation factory, the main mediator and logging. It
            // takes no navigation service.
            simpleIoc.Register<MenuSearchViewModel>(
                () => new MenuSearchViewModel(
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Transient, so each store details request gets its own instance. It takes both
            // ILocationService and IGeolocationService.
            simpleIoc.Register<StoreDetailsViewModel>(
                () => new StoreDetailsViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<ILocationService>(),
                    simpleIoc.Get<IGeolocationService>(),
                    simpleIoc.Get<IPlatformInteractions>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IInAppNotificationService>()),
                FlexiMvvm.Ioc.Reuse.Transient);

            // Transient. Like MainViewModel and HomeViewModel, it takes ISchedulerProvider.
            simpleIoc.Register<ProductDetailsViewModel>(
                () => new ProductDetailsViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IMainMediator>(),
                    simpleIoc.Get<IFavoriteProductsService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<ISchedulerProvider>(),
                    simpleIoc.Get<IBritefenService>()),
                FlexiMvvm.Ioc.Reuse.Transient);

            // Transient, yet the IProductCustomizationMediator it takes uses WeakReference reuse.
            // A new customization screen may therefore be handed a mediator instance that an
            // earlier screen also used.
            simpleIoc.Register<ProductCustomizationViewModel>(
                () => new ProductCustomizationViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IProductCustomizationMediator>()),
                FlexiMvvm.Ioc.Reuse.Transient);

            // The only registration here that takes IFrameworkNavigationService, and it also takes
            // INavigationService.
            simpleIoc.Register<PickupTimeViewModel>(
                () => new PickupTimeViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IFrameworkNavigationService>(),
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<IOperationFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Transient, built from the shared customization mediator and IBritefenService.
            simpleIoc.Register<IngredientSubstitutionViewModel>(
                () => new IngredientSubstitutionViewModel(
                    simpleIoc.Get<IProductCustomizationMediator>(),
                    simpleIoc.Get<IBritefenService>()),
                FlexiMvvm.Ioc.Reuse.Transient);

            // Unlike IngredientSubstitutionViewModel, this one is a Singleton, so its mediator is
            // resolved once, when the view model is first built.
            simpleIoc.Register<IngredientReplacementViewModel>(
                () => new IngredientReplacementViewModel(
                    simpleIoc.Get<IProductCustomizationMediator>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // One of three view models here that take IUserDialog. The others are
            // MigrationLoyaltyPointVerifyViewModel and PreferredLocationViewModel.
            simpleIoc.Register<ChangePasswordViewModel>(
                () => new ChangePasswordViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserDialog>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<ISessionContainer>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // First of three loyalty-point migration screens. This one and the verify step take
            // ILoyaltyService.
            simpleIoc.Register<MigrationLoyaltyPointViewModel>(
                () => new MigrationLoyaltyPointViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<IOperationFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The verify step adds IUserDialog and IUserContextService to the loyalty and
            // navigation services.
            simpleIoc.Register<MigrationLoyaltyPointVerifyViewModel>(
                () => new MigrationLoyaltyPointVerifyViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<IUserDialog>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserContextService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The success step needs only navigation.
            simpleIoc.Register<MigrationLoyaltyPointSuccessViewModel>(
                () => new MigrationLoyaltyPointSuccessViewModel(simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes the same three arguments, in the same order, as MessagingPreferencesViewModel
            // below.
            simpleIoc.Register<AccountInfoViewModel>(
                () => new AccountInfoViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOperationFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The alias at the top of the file pins this name to the Account.MessagingPreferences
            // type.
            simpleIoc.Register<MessagingPreferencesViewModel>(
                () => new MessagingPreferencesViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IOperationFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Combines the onboarding mediator with navigation and the user context.
            simpleIoc.Register<OnboardingViewModel>(
                () => new OnboardingViewModel(
                    simpleIoc.Get<IOnboardingMediator>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IUserContextService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The intro and outro screens take no mediator. Only the intro reads
            // IUserContextService.
            simpleIoc.Register<OnboardingIntroViewModel>(
                () => new OnboardingIntroViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IUserContextService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only INavigationService.
            simpleIoc.Register<OnboardingOutroViewModel>(
                () => new OnboardingOutroViewModel(simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Navigates through IDispatchFlowNavigationService rather than INavigationService, and
            // reports through the onboarding mediator.
            simpleIoc.Register<PreferredLocationViewModel>(
                () => new PreferredLocationViewModel(
                    simpleIoc.Get<IDispatchFlowNavigationService>(),
                    simpleIoc.Get<IGeolocationService>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserDialog>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IOnboardingMediator>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes no navigation service. It works through the onboarding mediator, the operation
            // factory, the user service and notifications.
            simpleIoc.Register<OnboardingDietaryRestrictionsViewModel>(
                () => new OnboardingDietaryRestrictionsViewModel(
                    simpleIoc.Get<IOnboardingMediator>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IInAppNotificationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes ISessionContainer and IPaymentService together with the user services and
            // logging.
            simpleIoc.Register<PaymentOptionsViewModel>(
                () => new PaymentOptionsViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<ISessionContainer>(),
                    simpleIoc.Get<IPaymentService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IUserService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only INavigationService.
            simpleIoc.Register<OrderGuestPersonalInfoViewModel>(
                () => new OrderGuestPersonalInfoViewModel(simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // The only registration here that takes IBarcodeService.
            simpleIoc.Register<BarcodeViewModel>(
                () => new BarcodeViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IBarcodeService>(),
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IOperationFactory>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes the payment service and the checkout mediator, which it shares with
            // OrderCheckoutViewModel and AddCreditCardViewModel.
            simpleIoc.Register<AddGiftCardViewModel>(
                () => new AddGiftCardViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IPaymentService>(),
                    simpleIoc.Get<IOrderCheckoutMediator>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Built only from IAppStoreService, with no navigation service.
            simpleIoc.Register<UpdateApplicationViewModel>(
                () => new UpdateApplicationViewModel(simpleIoc.Get<IAppStoreService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only INavigationService.
            simpleIoc.Register<UnauthorizedViewModel>(
                () => new UnauthorizedViewModel(simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes IFeaturedProductsService, which HomeViewModel and MenuViewModel also receive.
            simpleIoc.Register<FeaturedProductsViewModel>(
                () => new FeaturedProductsViewModel(
                    simpleIoc.Get<IFeaturedProductsService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IUserInteractionService>(),
                    simpleIoc.Get<IOrderOptionsService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            simpleIoc.Register<AllAdditionsViewModel>(
                () => new AllAdditionsViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IMenuService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            simpleIoc.Register<AllAdditionsViewModel>(
                () => new AllAdditionsViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IInAppNotificationService>(),
                    simpleIoc.Get<IMenuService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes navigation and the checkout mediator only.
            simpleIoc.Register<AddCreditCardViewModel>(
                () => new AddCreditCardViewModel(
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IOrderCheckoutMediator>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only INavigationService, as does the next registration.
            simpleIoc.Register<PointsDescriptionViewModel>(
                () => new PointsDescriptionViewModel(simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            simpleIoc.Register<RewardsDescriptionViewModel>(
                () => new RewardsDescriptionViewModel(simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only IDispatchFlowNavigationService, as does the next registration.
            simpleIoc.Register<AddressOutsideDeliveryAreaViewModel>(
                () => new AddressOutsideDeliveryAreaViewModel(simpleIoc.Get<IDispatchFlowNavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            simpleIoc.Register<OrderOptionsViewModel>(
                () => new OrderOptionsViewModel(simpleIoc.Get<IDispatchFlowNavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes both INavigationService and IDispatchFlowNavigationService, with order options
            // and locations.
            simpleIoc.Register<ChangeDeliveryStoreViewModel>(
                () => new ChangeDeliveryStoreViewModel(
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<INavigationService>(),
                    simpleIoc.Get<IDispatchFlowNavigationService>(),
                    simpleIoc.Get<IOrderOptionsService>(),
                    simpleIoc.Get<ILocationService>()),
               FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes the loyalty service, the operation factory and the main mediator. It takes no
            // navigation service.
            simpleIoc.Register<RewardsHistoryViewModel>(
                () => new RewardsHistoryViewModel(
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<IOperationFactory>(),
                    simpleIoc.Get<IMainMediator>()),
               FlexiMvvm.Ioc.Reuse.Singleton);

            // The container always builds this instance with isfromRewards set to false, so any
            // instance with that flag set to true must be built by other code.
            simpleIoc.Register<MyOffersViewModel>(
                () => new MyOffersViewModel(
                    isfromRewards: false,
                    mainMediator: simpleIoc.Get<IMainMediator>()),
               FlexiMvvm.Ioc.Reuse.Singleton);

            // Takes only INavigationService.
            simpleIoc.Register<FeeDetailsViewModel>(
                () => new FeeDetailsViewModel(
                    simpleIoc.Get<INavigationService>()),
                FlexiMvvm.Ioc.Reuse.Singleton);
        }

        /// <summary>
        /// Takes the ISimpleIoc passed in as an IServiceProvider. SetFactory is static, so the
        /// factory built here applies to every later use of LifecycleViewModelProvider.
        /// </summary>
        private void SetupViewModelProvider(IServiceProvider serviceProvider)
        {
            LifecycleViewModelProvider.SetFactory(new DefaultLifecycleViewModelFactory(serviceProvider));
        }

        /// <summary>
        /// Adds the deep-link handlers. HomeViewModel and RewardsViewModel take the lookup for
        /// these handlers.
        /// </summary>
        public override void Startup(BootstrapperConfig config)
        {
            // Runs the base startup before the handlers are added.
            base.Startup(config);

            // Uses the collection, not simpleIoc, because the handlers are built from the provider
            // this collection yields.
            IServiceCollection serviceCollection = config.GetServiceCollection();

            AddDeepLinkHandlers(serviceCollection);
        }

        /// <summary>
        /// Builds each handler by hand from two required services. If IDeepLinksNavigationService
        /// or IOnboardingCompletionInteractor has no registration, GetRequiredService throws and
        /// startup stops at the first Add.
        /// </summary>
        private void AddDeepLinkHandlers(IServiceCollection serviceCollection)
        {
            // This provider holds the IOnboardingCompletionInteractor registration added in
            // SetupViewModels.
            IServiceProvider serviceProvider = serviceCollection.GetServiceProvider();

            // Handlers go into the same IPridetecDeepLinkHandler registry whose lookup
            // HomeViewModel and RewardsViewModel receive.
            IDeepLinkHandlerRegistry<IPridetecDeepLinkHandler> deepLinkHandlerRegistry = serviceProvider.GetRequiredService<IDeepLinkHandlerRegistry<IPridetecDeepLinkHandler>>();

            // Each Add resolves IOnboardingCompletionInteractor again, so with Transient reuse
            // every handler gets its own instance. IDeepLinksNavigationService is also resolved
            // once per handler, under whatever reuse its registration uses.
            deepLinkHandlerRegistry.Add(
                new DeeplinkAccount(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The alias DeeplinkHome points to HomeDeepLinkHandler in the Home view model
            // namespace.
            deepLinkHandlerRegistry.Add(
                new DeeplinkHome(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The rewards handler, registered together with the unlock-reward handler that
            // follows.
            deepLinkHandlerRegistry.Add(
                new DeeplinkRewards(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // Both handlers come from the Rewards view model namespace, through separate aliases.
            deepLinkHandlerRegistry.Add(
                new DeeplinkUnlockReward(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The menu handler. The menu category handler is added further down.
            deepLinkHandlerRegistry.Add(
                new DeeplinkMenu(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The favorites, recent orders and featured handlers all come from the Favorites
            // namespace.
            deepLinkHandlerRegistry.Add(
                new DeeplinkFavorites(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The alias DeeplinkRecentOrders points to RecentOrdersDeepLinkHandler in the
            // Favorites namespace, not the RecentOrders sub-namespace.
            deepLinkHandlerRegistry.Add(
                new DeeplinkRecentOrders(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The alias DeeplinkFeaturedProducts points to FeaturedDeepLinkHandler in the
            // Favorites namespace.
            deepLinkHandlerRegistry.Add(
                new DeeplinkFeaturedProducts(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The alias DeeplinkLocations points to LocationsDeepLinkHandler in the Map namespace.
            deepLinkHandlerRegistry.Add(
                new DeeplinkLocations(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The alias DeeplinkMenuCategory points to MenuCategoryDeepLinkHandler in the
            // MenuCategory namespace.
            deepLinkHandlerRegistry.Add(
                new DeeplinkMenuCategory(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

            // The last handler added. DeeplinkProduct points to ProductDeepLinkHandler in the
            // ProductDetails namespace.
            deepLinkHandlerRegistry.Add(
                new DeeplinkProduct(serviceProvider.GetRequiredService<IDeepLinksNavigationService>(), serviceProvider.GetRequiredService<IOnboardingCompletionInteractor>()));

        }
    }
}
