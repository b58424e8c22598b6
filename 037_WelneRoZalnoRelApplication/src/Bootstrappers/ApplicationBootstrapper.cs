/*
 * Wires up the application's services at startup by registering factories on two containers, the
 * simple IoC and the service collection. Register first builds the networking layer (session and
 * order containers, token refresh, the platform and payment clients), then the domain services
 * that use it. Most registrations are lambdas run on first resolution, so a singleton's
 * dependencies can be registered later in the same pass. A few calls do run during registration:
 * the environment lookup, the cache init and the shared handler stack, so their own dependencies
 * must be registered before them.
 */
using System;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.ApiClient.Platform;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Cache;
using WelneRo.Framework.Configuration;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.Framework.SuggestedSell;
using WelneRo.ZalnoRel.Application.ApiServiceWrappers;
using WelneRo.ZalnoRel.Application.ApplicationContext;
using WelneRo.ZalnoRel.Application.AppConstants;
using WelneRo.ZalnoRel.Application.DeviceInfo;
using WelneRo.ZalnoRel.Application.HttpHandlers;
using WelneRo.ZalnoRel.Application.Domain.FeaturedProduct;
using WelneRo.ZalnoRel.Application.Domain.Menu;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Application.Services.ExecutionContext;
using WelneRo.ZalnoRel.Application.Services.GiftCard;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.LinkOut;
using WelneRo.ZalnoRel.Application.Services.Loyalty.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.Order.OrderUpsell;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.ZalnoRel.Application.Services.Payment.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.User.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.Services.User.GiftCard;
using WelneRo.ZalnoRel.Application.Services.UserContext;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Infrastructure.Cache;
using WelneRo.ZalnoRel.Infrastructure.Dialogs;
using WelneRo.ZalnoRel.Infrastructure.Http;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Infrastructure.Security;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using System.Net;
using System.Net.Http;
using Xamarin.Essentials.Interfaces;
using WelneRo.Framework.Encryption;
using WelneRo.Framework.Network.Http;
using ServiceProviderExtensions=FlexiMvvm.DependencyInjection.ServiceProviderExtensions;
using Reuse=FlexiMvvm.Ioc.Reuse;

namespace WelneRo.ZalnoRel.Application.Bootstrappers
{
    /// <summary>
    /// Bootstrapper for the application layer; it adds no state of its own and only fills the
    /// containers passed in through the config.
    /// </summary>
    public class ApplicationBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            var serviceCollection = config.GetServiceCollection();
            var simpleIoc = config.GetSimpleIoc();

            // SetupPlatformClient must run first because it resolves IEnvironmentConfig,
            // ISessionInfoContainer and the refresh strategy at once, not inside factories, and
            // the domain services later depend on IPlatformClient.
            SetupPlatformClient(serviceCollection, simpleIoc);
            SetupDependencies(serviceCollection, simpleIoc);
        }

        /// <summary>
        /// Registers the domain services. The order inside is free except for CacheService.Init,
        /// because every other registration here is a lambda that runs only when its service is
        /// first resolved.
        /// </summary>
        private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // Singleton that wraps the platform dialog service; IUserDialog must be registered
            // elsewhere before this is first resolved.
            simpleIoc.Register<IUserInteractionService>(() =>
            {
                var userInteractionService =
                    new UserInteractionService(simpleIoc.Get<IUserDialog>());

                return userInteractionService;
            }, Reuse.Singleton);

            simpleIoc.Register<ILinkOutService>(() =>
            {
                var linkOutService = new LinkOutService(simpleIoc.Get<IPlatformInteractions>());

                return linkOutService;
            }, Reuse.Singleton);

            // The general error handler and the user, loyalty and order handlers below have no
            // dependencies. The platform client proxies receive those four, while the payment and
            // authentication handlers go only to PaymentService and AuthenticationService.
            simpleIoc.Register<IErrorResponseHandler>(() =>
            {
                var errorResponseHandler = new ErrorResponseHandler();

                return errorResponseHandler;

            }, Reuse.Singleton);

            simpleIoc.Register<ILoyaltyErrorResponseHandler>(() =>
            {
                var errorResponseHandler = new LoyaltyErrorResponseHandler();

                return errorResponseHandler;

            }, Reuse.Singleton);

            simpleIoc.Register<IPaymentErrorResponseHandler>(() =>
            {
                var errorResponseHandler = new PaymentErrorResponseHandler();

                return errorResponseHandler;

            }, Reuse.Singleton);


            simpleIoc.Register<IOrderErrorResponseHandler>(() =>
            {
                var errorResponseHandler = new OrderErrorResponseHandler();

                return errorResponseHandler;

            }, Reuse.Singleton);

            simpleIoc.Register<IAuthenticationErrorHandler>(() =>
            {
                var errorResponseHandler = new AuthenticationErrorHandler();

                return errorResponseHandler;

            }, Reuse.Singleton);

            simpleIoc.Register<IUserErrorResponseHandler>(() =>
            {
                var userErrorResponseHandler = new UserErrorResponseHandler();

                return userErrorResponseHandler;

            }, Reuse.Singleton);

            // Runs at once while Register executes, not lazily, so it always comes before the
            // factory below constructs a CacheService.
            CacheService.Init("Pridetec");

            simpleIoc.Register<ICacheService>(() =>
            {
                return new CacheService();

            }, Reuse.Singleton);

            simpleIoc.Register<IExecutionContextService>(() =>
            {
                return new ExecutionContextService();

            }, Reuse.Singleton);

            // Application context reads its state through IPreferences.
            simpleIoc.Register<IApplicationContextService>(() =>
            {
                var applicationContextService = new ApplicationContextService(simpleIoc.Get<IPreferences>());

                return applicationContextService;
            }, Reuse.Singleton);

            // Resolving this singleton first builds all eleven of its dependencies, among them the
            // menu, user, favorite location, favorite product and featured product services. It
            // does not depend on the order service, so the order service can depend on it without
            // a cycle.
            simpleIoc.Register<IUserContextService>(() =>
            {
                var userContextService = new UserContextService(simpleIoc.Get<IOrderContainer>(),
                    simpleIoc.Get<ISessionContainer>(),
                    simpleIoc.Get<IPreferences>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IFavoriteProductsService>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IEncryptionService>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IFeaturedProductsService>(), 
                    simpleIoc.Get<IEncryptionKeyProvider>()
                );

                return userContextService;

            }, Reuse.Singleton);

            // Example of a full resolution chain: the first Get of IAuthenticationService builds
            // OrderService, which builds PaymentService and LoyaltyService, which in turn builds
            // GuestEstimateLoyaltyPointsService with its own separate platform client.
            simpleIoc.Register<IAuthenticationService>(() =>
            {
                var authenticationService = new AuthenticationService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IDeviceInfoService>(),
                    simpleIoc.Get<IUserContextService>(),
                    simpleIoc.Get<IConnectivity>(),
                    simpleIoc.Get<IAuthenticationErrorHandler>(),
                    simpleIoc.Get<IBritefenService>(),
                    simpleIoc.Get<IApplicationContextService>(),
                    simpleIoc.Get<IOrderService>()
                );

                return authenticationService;

            }, Reuse.Singleton);

            // LocationService uses the user service, and FavoriteLocationService below uses
            // LocationService, so the location singleton is shared between both paths.
            simpleIoc.Register<ILocationService>(() =>
            {
                var locationService = new LocationService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IUserService>());

                return locationService;
            }, Reuse.Singleton);

            // Favorite locations use both IPreferences and ISecureStorage, plus the Britefen
            // service.
            simpleIoc.Register<IFavoriteLocationService>(() =>
            {
                var favoriteLocationService = new FavoriteLocationService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<ILocationService>(),
                    simpleIoc.Get<IPreferences>(),
                    simpleIoc.Get<ISecureStorage>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IBritefenService>());

                return favoriteLocationService;
            },
            Reuse.Singleton);

            // Added to the service collection, so this factory resolves its dependencies from the
            // serviceProvider passed in. MenuService below still obtains it through simpleIoc.Get.
            serviceCollection.Add<IMenuRepository, MenuRepository>(serviceProvider => new MenuRepository(
                ServiceProviderExtensions.GetRequiredService<ICacheFactory>(serviceProvider),
                ServiceProviderExtensions.GetRequiredService<IPlatformClient>(serviceProvider)),
                FlexiMvvm.Ioc.Reuse.Singleton
            );

            // Menu service reads through the menu repository instead of calling the cache
            // directly.
            simpleIoc.Register<IMenuService>(() =>
            {
                var menuService = new MenuService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IMenuRepository>()
                );

                return menuService;
            }, Reuse.Singleton);

            // User service shares the singleton session container and the gift card container
            // registered in SetupPlatformClient.
            simpleIoc.Register<IUserService>(() =>
            {
                var userService = new UserService(
                    simpleIoc.Get<ISessionContainer>(),
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IGiftCardContainer>()
                    );

                return userService;
            }, Reuse.Singleton);

            // Added to the service collection, but the factory ignores serviceProvider and takes
            // the user service from simpleIoc.
            serviceCollection.Add<IUserShortProfileContainer, UserShortProfileContainer>(serviceProvider =>
            {
                return new UserShortProfileContainer(simpleIoc.Get<IUserService>());
            }, FlexiMvvm.Ioc.Reuse.Singleton);

            // Transient, so each resolution creates a new invoker. The singleton OrderService
            // below resolves one once and keeps it.
            serviceCollection.Add<IOrderUpsellPlatformInvoker, OrderUpsellPlatformInvoker>(serviceProvider =>
            {
                var orderUpsellPlatformInvoker = new OrderUpsellPlatformInvoker(
                    simpleIoc.Get<IPlatformClient>());

                return orderUpsellPlatformInvoker;
            }, FlexiMvvm.Ioc.Reuse.Transient);

            // The widest dependency set in the file, with thirteen services including payment,
            // loyalty, the suggested-sell header builder and the order container. All of them come
            // from simpleIoc even though the registration is on the service collection.
            serviceCollection.Add<IOrderService, OrderService>(serviceProvider =>
            {
                var orderService = new OrderService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<ISessionContainer>(),
                    simpleIoc.Get<IUserContextService>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<IPaymentService>(),
                    simpleIoc.Get<ILocationService>(),
                    simpleIoc.Get<IFavoriteLocationService>(),
                    simpleIoc.Get<IConnectivity>(),
                    simpleIoc.Get<ILoyaltyService>(),
                    simpleIoc.Get<ISuggestedSellHeadersBuilder>(),
                    simpleIoc.Get<IOrderUpsellPlatformInvoker>(),
                    simpleIoc.Get<IOrderContainer>()
                );

                return orderService;
            }, FlexiMvvm.Ioc.Reuse.Singleton);

            // Gift cards here go through platform interactions, not the platform API client.
            simpleIoc.Register<IGiftCardService>(() =>
            {
                var giftCardService = new GiftCardService(simpleIoc.Get<IPlatformInteractions>());

                return giftCardService;

            }, Reuse.Singleton);

            // Loyalty takes the guest estimate service, which uses its own platform client (see
            // SetupPlatformClient), next to the main IPlatformClient.
            simpleIoc.Register<ILoyaltyService>(() =>
            {
                var loyaltyService = new LoyaltyService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<ISessionContainer>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IPlatformInteractions>(),
                    simpleIoc.Get<IGuestEstimateLoyaltyPointsService>()
                );

                return loyaltyService;

            }, Reuse.Singleton);

            simpleIoc.Register<IFavoriteProductsService>(() =>
            {
                var favoriteProductsService = new FavoriteProductsService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<IMenuService>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IUserService>(),
                    simpleIoc.Get<IConnectivity>(),
                    simpleIoc.Get<IFavoriteLocationService>());

                return favoriteProductsService;
            },
            Reuse.Singleton);

            // Featured products are fetched through the platform client and kept in ICacheService,
            // so CacheService.Init above must already have run.
            simpleIoc.Register<IFeaturedProductsRepository>(() =>
            {
                var repository = new FeaturedProductsRepository(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<ICacheService>());

                return repository;
            },
            Reuse.Singleton);

            simpleIoc.Register<IFeaturedProductsService>(() =>
                {
                    var featuredProductsService = new FeaturedProductsService(
                        simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                        simpleIoc.Get<IFeaturedProductsRepository>());

                    return featuredProductsService;
                },
                Reuse.Singleton);

            // These two providers are looked up with GetRequiredService on simpleIoc, not with Get
            // like the rest of this method.
            simpleIoc.Register<IProductCategoryNameProvider>(() =>
            {
                var provider = new ProductCategoryNameProvider(
                    simpleIoc.GetRequiredService<IMenuService>(),
                    simpleIoc.GetRequiredService<IFavoriteLocationService>());

                return provider;
            },
            Reuse.Singleton);

            // ISuggestedSellService is not registered in this file and must come from another
            // bootstrapper.
            simpleIoc.Register<ISuggestedSellTestGroupProvider>(() =>
            {
                var suggestedSellTestGroupProvider = new SuggestedSellTestGroupProvider(
                    simpleIoc.GetRequiredService<ISuggestedSellService>());

                return suggestedSellTestGroupProvider;
            },
            Reuse.Singleton);
        }

        /// <summary>
        /// Builds the session, order and gift card containers and three separate HTTP pipelines:
        /// the token refresh client, the guest loyalty client and the main platform client. It also
        /// builds the Olo payment service.
        /// </summary>
        private void SetupPlatformClient(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)    
        {
            // Resolved once here and captured by the guest loyalty, main platform client and
            // payment factories. The refresh token factory instead resolves IEnvironmentConfig
            // again each time it runs.
            var env = simpleIoc.Get<IEnvironmentConfig>();

            // One SessionContainer implementation is registered under both ISessionContainer and
            // ISessionInfoContainer, so code using either interface works on the same stored
            // session.
            serviceCollection.Add<ISessionContainer, ISessionInfoContainer, SessionContainer>(serviceProvider =>
            {
                var sessionContainer = new SessionContainer(simpleIoc.Get<ISecureStorage>(), simpleIoc.Get<IEncryptionService>());

                return sessionContainer;
            }, FlexiMvvm.Ioc.Reuse.Singleton);

            // Order state is kept in both secure storage and preferences.
            simpleIoc.Register<IOrderContainer>(() =>
            {
                var orderContainer = new OrderContainer(simpleIoc.Get<ISecureStorage>(), simpleIoc.Get<IPreferences>());

                return orderContainer;
            },
            Reuse.Singleton);


            // Transient, so each resolution builds a new HttpClient pipeline. The pipeline is the
            // native platform-session handler at the bottom, then the refresh handler over the
            // app-level authentication handler. It never passes through
            // PlatformUserAuthenticationDelegatingHandler, which holds the refresh strategy.
            simpleIoc.Register<IPlatformUserRefreshAccessTokenInvoker>(() =>
            {
                var platformUrl = simpleIoc.Get<IEnvironmentConfig>().PlatformConfig.Url;

                var platformUserRefreshAccessTokenDelegatingHandler = new PlatformUserRefreshAccessTokenDelegatingHandler(
                    simpleIoc.Get<ISessionInfoContainer>(),
                    new PlatformAuthenticationDelegatingHandler(simpleIoc.Get<IEnvironmentConfig>()));

                // Uses CreateForPlatformSession, unlike the main client, which uses
                // CreateForPlatform.
                HttpMessageHandler httpClientHandler = simpleIoc.Get<INativeHttpClientHandlerFactory>().CreateForPlatformSession();

                var platformUserRefreshAccessTokenInvoker =
                    new PlatformUserRefreshAccessTokenInvoker(
                        ClientBuilder.Create(
                                new Uri(platformUrl),
                                httpClientHandler,
                                platformUserRefreshAccessTokenDelegatingHandler)
                );

                return platformUserRefreshAccessTokenInvoker;
            },
            Reuse.Transient);

            // Guest loyalty estimates use a dedicated client whose stack has only telemetry and
            // app-level authentication, with no user session or refresh handlers, so these calls
            // carry no user token from this stack.
            simpleIoc.Register<IGuestEstimateLoyaltyPointsService>(() =>
            {
                var platformUserAuthenticationDelegatingHandler = new PlatformAuthenticationDelegatingHandler(simpleIoc.Get<IEnvironmentConfig>());
                var platformClientHandlerStack = new TelemetryDelegatingHandler(platformUserAuthenticationDelegatingHandler);

                // A plain HttpClientHandler with GZip decompression, not the native handler
                // factory, and no explicit timeout is passed to this client.
                var  decompressionHandler = new HttpClientHandler()
                    {AutomaticDecompression = DecompressionMethods.GZip};
                var platformClient = new PlatformClient(new Uri(env.PlatformConfig.Url),
                    decompressionHandler,
                    platformClientHandlerStack);

                // Wrapped in the same proxy type and error handlers as the main client, so guest
                // errors are mapped the same way.
                var clientWrapper =
                    new PlatformClientProxy(platformClient,
                        simpleIoc.Get<IConnectivity>(),
                        new CompositePlatformApiExceptionMapper(),
                        simpleIoc.Get<IErrorResponseHandler>(),
                        simpleIoc.Get<IUserErrorResponseHandler>(),
                        simpleIoc.Get<ILoyaltyErrorResponseHandler>(),
                        simpleIoc.Get<IOrderErrorResponseHandler>());


                var guestEstimateLoyaltyPointsService = new Services.Loyalty.GuestEstimateLoyaltyPointsService(
                    clientWrapper,
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()
                );

                return guestEstimateLoyaltyPointsService;

            }, Reuse.Singleton);

            // Transient, but the one instance used by the main client is resolved once at
            // registration time below. Each later resolution gets a new strategy and a new refresh
            // invoker.
            simpleIoc.Register<IPlatformUserRefreshAccessTokenStrategy>(() =>
            {
                var platformUserRefreshAccessTokenStrategy =
                    new PlatformUserRefreshAccessTokenStrategy(
                        simpleIoc.Get<IPlatformUserRefreshAccessTokenInvoker>(),
                        simpleIoc.Get<ISessionInfoContainer>(),
                        simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>());

                return platformUserRefreshAccessTokenStrategy;
            },
            Reuse.Transient);

            // Built once, during registration, and captured by the IPlatformClient factory. From
            // the outside in, requests pass telemetry, then user authentication (session info and
            // refresh strategy), then app-level authentication. ISessionInfoContainer and the
            // strategy must already be registered, which is why they come earlier in this method.
            var platformClientHandlerStack = new TelemetryDelegatingHandler(new PlatformUserAuthenticationDelegatingHandler(
                simpleIoc.Get<ISessionInfoContainer>(),
                simpleIoc.Get<IPlatformUserRefreshAccessTokenStrategy>(),
                new PlatformAuthenticationDelegatingHandler(simpleIoc.Get<IEnvironmentConfig>())));

            // Gift card data is kept in secure storage only.
            simpleIoc.Register<IGiftCardContainer>(() => 
            {
                var giftCardContainer = new GiftCardContainer(simpleIoc.Get<ISecureStorage>());

                return giftCardContainer;
            },
            Reuse.Singleton);

            // The main platform client the domain services receive. It is a singleton, so the
            // handler stack captured above is wired into a single HTTP client.
            serviceCollection.Add<IPlatformClient, PlatformClientProxy>(serviceProvider =>
            {
                // Unlike the guest client, this one is given Constants.Network.HttpTimeout and the
                // native CreateForPlatform handler as the bottom of the pipeline.
                var platformClient = 
                    ClientBuilder.Create(
                        new Uri(env.PlatformConfig.Url),
                        Constants.Network.HttpTimeout,
                        simpleIoc.Get<INativeHttpClientHandlerFactory>().CreateForPlatform(),
                        platformClientHandlerStack);

                // The proxy adds a connectivity check, exception mapping through
                // CompositePlatformApiExceptionMapper, and the four error response handlers around
                // the raw client.
                var clientWrapper =
                    new PlatformClientProxy(platformClient,
                        simpleIoc.Get<IConnectivity>(),
                        new CompositePlatformApiExceptionMapper(),
                        simpleIoc.Get<IErrorResponseHandler>(),
                        simpleIoc.Get<IUserErrorResponseHandler>(),
                        simpleIoc.Get<ILoyaltyErrorResponseHandler>(),
                        simpleIoc.Get<IOrderErrorResponseHandler>());

                return clientWrapper;
            }, FlexiMvvm.Ioc.Reuse.Singleton);

            // Payment calls use a separate base address from env.OloConfig and their own native
            // handler, so they bypass the platform handler stack entirely.
            simpleIoc.Register<IPaymentService>(() =>
            {
                // OloAuthenticationHandler is resolved by its concrete type, not an interface, and
                // must be registered elsewhere under that type.
                var paymentService = new PaymentService(
                    new Uri(env.OloConfig.Url),
                    simpleIoc.Get<INativeHttpClientHandlerFactory>().CreateForOlo(),
                    simpleIoc.Get<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    simpleIoc.Get<IPaymentErrorResponseHandler>(),
                    simpleIoc.Get<OloAuthenticationHandler>());

                return paymentService;
            },
            Reuse.Singleton);
        }
    }
}
