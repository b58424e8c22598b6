/*
 * Builds the app's service graph at startup by adding factory registrations to two containers
 * taken from the bootstrap config: the ISimpleIoc and an IServiceCollection. Register first calls
 * the base bootstrapper, then wires the HTTP platform client, authentication handlers and payment
 * clients, then fixes the culture, and then registers the authentication, menu, loyalty, ordering
 * and mobile API services. Almost every registration is a lambda whose Get calls run only when
 * that factory runs, not when it is registered. A factory may therefore name a service registered
 * further down, such as IFrameworkClient, which several ordering and location registrations use
 * before its own Register call. Factories registered in serviceCollection still pull most of their
 * dependencies from the captured simpleIoc, so the two containers share one set of services.
 */
using WelneRo.Framework.Core.Services.Email;
using WelneRo.Framework.Core.Services.User.Commands;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Http;
using Essential.Interfaces;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Client.Services.Platform.Delivery;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTransfer;
using WelneRo.Framework.Client.Services.Platform.Curbside;
using WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.RewardRedeem;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Core.AppConfig;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Http.HandlersChainBuilder;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Authentication.TokenRefresh;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Core.Services.FreedomPay;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Session;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Encryption;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Security;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Infrastructure.Bootstrappers;
using WelneRo.Framework.Infrastructure.Preferences;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Application.AppConfig;
using WelneRo.BrilaRex.Application.AppConstants;
using WelneRo.BrilaRex.Application.Services.Authentication.RefreshTokenInvoker;
using WelneRo.BrilaRex.Application.Services.Authentication;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInCredentials;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInFacebook;
using WelneRo.BrilaRex.Application.Services.Authentication.SignInApple;
using WelneRo.BrilaRex.Application.Services.Health;
using WelneRo.BrilaRex.Application.Services.Loyalty.Commands;
using WelneRo.BrilaRex.Application.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Mappers;
using WelneRo.BrilaRex.Application.Services.LinksOut;
using WelneRo.BrilaRex.Application.Services.User.Invokers;
using WelneRo.BrilaRex.Application.Utils;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;
using Reuse = FlexiMvvm.Ioc.Reuse;
using AuthenticationService = WelneRo.BrilaRex.Application.Services.Authentication.AuthenticationService;
using MenuService = WelneRo.BrilaRex.Application.Services.Menu.MenuService;
using ProductService = WelneRo.BrilaRex.Application.Services.Menu.ProductService;
using ModifierMapper = WelneRo.BrilaRex.Application.Services.Menu.Mappers.ModifierMapper;
using IConnectivity = WelneRo.Framework.Infrastructure.Connectivity.IConnectivity;
using IPaymentServiceAuthenticationConfiguration = WelneRo.Framework.Core.Services.OloPayment.IPaymentServiceAuthenticationConfiguration;
using WelneRo.Framework.Core.Services.Authentication.HttpHandlers.PlatformAuthentication;

namespace WelneRo.BrilaRex.Application.Bootstrappers
{
    /// <summary>
    /// Application-specific bootstrapper that extends BootstrapperBase and fills both containers
    /// the config exposes.
    /// </summary>
    public class ApplicationBootstrapper : BootstrapperBase
    {
        /// <summary>
        /// Order matters for what runs at once, not for lazy factories: base registrations come
        /// first, the platform client block adds handlers to the shared chain builder, the culture
        /// setter runs immediately, and SetupDependencies runs FileSystemCacheService.Init during
        /// registration.
        /// </summary>
        public override void Register([NotNull] BootstrapperConfig config)
        {
            base.Register(config);
            // Both containers come from the same config, and later registrations capture them in
            // closures, so resolution always goes through these two instances.
            IServiceCollection serviceCollection = config.GetServiceCollection();
            ISimpleIoc simpleIoc = config.GetSimpleIoc();

            SetupPlatformClient(serviceCollection, simpleIoc);
           
            // Runs between the two registration blocks but does not depend on either, since it
            // only changes the culture.
            SetupCulture();
            SetupDependencies(serviceCollection, simpleIoc);
        }

        private void SetupCulture()
        {
            // Setting CurrentCulture fixes number, date and currency formatting to en-US for the
            // executing thread whatever the device locale; CurrentUICulture is not changed here.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        }
        
        private void SetupDependencies([NotNull] IServiceCollection serviceCollection, [NotNull] ISimpleIoc simpleIoc)
        {
            // Each extension returns the container, so these infrastructure modules (connectivity,
            // device info, preferences, security and so on) are added in one chain before the
            // services below that resolve them.
            simpleIoc.AddConnectivity()
                .AddDeviceInfo()
                .AddPreferences()
                .AddSecurity()
                .AddPlatformInteractions()
                .AddDispatchers()
                .AddSharing()
                .AddClipboard();

            // No Reuse argument is passed, so IAppConfig gets the container's default lifetime for
            // Register, unlike the explicit singletons around it.
            simpleIoc.Register<IAppConfig>(() => new AppConfig.AppConfig());
            simpleIoc.Register<IErrorResponseHandler>(() => new ErrorResponseHandler(), Reuse.Singleton);

            // The link-out service is built over IPlatformInteractions, which the chain above
            // registers.
            simpleIoc.Register<ILinkOutService>(() => new LinkOutService(simpleIoc.Get<IPlatformInteractions>()),
                Reuse.Singleton);
            // The framework-level ILinkOutService is served by resolving the app-level one and
            // casting it, so both interfaces hand out the same singleton; if the app-level
            // registration were replaced with a type other than LinkOutService, this cast would
            // throw InvalidCastException when resolved.
            simpleIoc.Register<WelneRo.Framework.Core.Services.LinkOutService.ILinkOutService>(() => (LinkOutService)simpleIoc.Get<ILinkOutService>(), Reuse.Singleton);
            simpleIoc.RegisterEmailService();
            // The command factory receives the container and resolves IEmailService from it, so
            // this call comes after RegisterEmailService in the same block.
            simpleIoc.RegisterEmailCommands(x => x.Get<IEmailService>());

            // Location invokers resolve IFrameworkClient through GetRequiredService; that client
            // is registered near the end of this method, which works because the lambda runs
            // later.
            simpleIoc.ConfigureLocationsUsingDefaultInvokers(ioc => ioc.GetRequiredService<IFrameworkClient>());
            // The app's favorite-location service wraps the framework's default location service,
            // one singleton for the whole app.
            simpleIoc.Register<WelneRo.Framework.Core.Services.Locations.IFavoriteLocationService>(() =>
                new WelneRo.BrilaRex.Application.Services.Locations.FavoriteLocationService(
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Locations.IDefaultLocationService>()), Reuse.Singleton);
            
            simpleIoc.Register<IHealthService>(() =>
                new HealthService(
                    simpleIoc.Get<IPlatformClient>()),
                Reuse.Singleton);
            
            // One AuthenticationService singleton is shared by every sign-in and sign-up service
            // below, so they all act on the same session and user context containers.
            simpleIoc.Register<IAuthenticationService>(() =>
                new AuthenticationService(
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IUserContextContainer>(),
                    simpleIoc.Get<IPlatformClient>()),
                Reuse.Singleton);

            // The sign-in services for credentials, Facebook, Apple and guest differ mainly in
            // which provider services they receive; all are singletons built on the same
            // IPlatformClient and IErrorResponseHandler.
            simpleIoc.Register<ISignInCredentialsService>(() =>
                new SignInCredentialsService(
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IApplicationContextService>(),
                    simpleIoc.Get<IConnectivityService>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<IDeviceInfoService>(),
                    simpleIoc.Get<IErrorResponseHandler>(),
                    simpleIoc.Get<ILoggerFactory>()),
                Reuse.Singleton);

            // Facebook sign-in also receives IAppleService in addition to IFacebookService.
            simpleIoc.Register<ISignInFacebookService>(() =>
                new SignInFacebookService(
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IConnectivityService>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<IDeviceInfoService>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IFacebookService>(),
                    simpleIoc.Get<IErrorResponseHandler>(),
                    simpleIoc.Get<IAppleService>(),
                    simpleIoc.Get<IApplicationContextService>()),
                Reuse.Singleton);
            
            simpleIoc.Register<ISignInAppleService>(() =>
                new SignInAppleService(
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IConnectivityService>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<IDeviceInfoService>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IAppleService>(),
                    simpleIoc.Get<IErrorResponseHandler>(),
                    simpleIoc.Get<IApplicationContextService>()),
                Reuse.Singleton);

            simpleIoc.Register<ISignInGuestService>(() =>
                new SignInGuestService(
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IApplicationContextService>(),
                    simpleIoc.Get<IConnectivityService>(),  
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<IErrorResponseHandler>(),
                    simpleIoc.Get<ILoggerFactory>()),
                Reuse.Singleton);

            // Sign-up is built from the same shared services and is registered as a singleton.
            simpleIoc.Register<ISignUpService>(() =>
                new SignUpService(
                    simpleIoc.Get<IAuthenticationService>(),
                    simpleIoc.Get<IConnectivityService>(),
                    simpleIoc.Get<ISessionInfoContainer>(),
                    simpleIoc.Get<IApplicationContextService>(),
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IErrorResponseHandler>(),
                    simpleIoc.Get<IDeviceInfoService>()),
                Reuse.Singleton);
            
            // A static call that runs at once during registration, unlike the surrounding lazy
            // factories, with the fixed name "BrilaRex" as its argument.
            FileSystemCacheService.Init("BrilaRex");

            // Order, order configuration and customization registrations are split into helper
            // methods; they share the same simpleIoc instance.
            RegisterOrderFunctionality(serviceCollection, simpleIoc);
            RegisterOrderConfigurationFunctionality(simpleIoc);
            SetupCustomizationFunctionality(simpleIoc);

            // The menu service reads through IMenuRepository rather than calling the platform
            // client directly.
            simpleIoc.Register<IMenuService>(() =>
                new MenuService(
                    simpleIoc.Get<IMenuRepository>(),
                    simpleIoc.Get<ILoggerFactory>()),
                Reuse.Singleton);

            // The product service takes ICacheFactory, which SetupPlatformClient registers as a
            // singleton built over the encryption service.
            simpleIoc.Register<IProductService>(() =>
                new ProductService(
                    simpleIoc.Get<ICacheFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<IErrorResponseHandler>()),
                Reuse.Singleton);
            
            // The loyalty balance container is a singleton over the user context container.
            simpleIoc.Register<ILoyaltyBalanceContainer>(() =>
                new LoyaltyBalanceContainer(
                    simpleIoc.Get<IUserContextContainer>()),
                Reuse.Singleton);

            // No Reuse argument, so each resolution follows the container's default lifetime for
            // Register.
            simpleIoc.Register<ICouponPlatformInvoker>(() =>
                new CouponPlatformInvoker(
                    simpleIoc.Get<IPlatformClient>()));
            
            // The coupon module is given the app's own invoker; the lambda ignores its ioc
            // argument and resolves through the captured simpleIoc.
            simpleIoc.ConfigureCouponUsingCustomInvoker((ioc) =>
                simpleIoc.Get<ICouponPlatformInvoker>());

            simpleIoc.ConfigureMenuUsingDefaultInvokers(ioc => ioc.GetRequiredService<IFrameworkClient>());
            
            // Eight mobile API wrappers follow, each built over IPlatformClient with the default
            // lifetime; FrameworkClient gathers them.
            simpleIoc.Register<IRewardsMobileApi>(() =>
                new RewardsMobileApi(simpleIoc.Get<IPlatformClient>()));
            
            simpleIoc.Register<IOrderingMobileApi>(() =>
                new OrderingMobileApi(simpleIoc.Get<IPlatformClient>()));
            
            simpleIoc.Register<ICurbsideMobileApi>(() =>
                new CurbsideMobileApi(simpleIoc.Get<IPlatformClient>()));

            simpleIoc.Register<ILocationsMobileApi>(() =>
                new LocationsMobileApi(simpleIoc.Get<IPlatformClient>()));
            
            simpleIoc.Register<IProductMobileApi>(() =>
                new ProductMobileApi(simpleIoc.Get<IPlatformClient>()));
            
            simpleIoc.Register<IMenuMobileApi>(() =>
                new MenuMobileApi(simpleIoc.Get<IPlatformClient>()));

            simpleIoc.Register<IDeliveryMobileApi>(() =>
                new DeliveryMobileApi(simpleIoc.Get<IPlatformClient>()));
            
            simpleIoc.Register<IComboBundleMobileApi>(() =>
                new ComboBundleMobileApi(simpleIoc.Get<IPlatformClient>()));

            // Transient: every Get builds a new FrameworkClient and resolves all eight mobile APIs
            // again, so a consumer that resolves it twice gets two distinct clients.
            simpleIoc.Register<IFrameworkClient>(() =>
                    new FrameworkClient(simpleIoc.Get<IRewardsMobileApi>(),
                        simpleIoc.Get<IOrderingMobileApi>(),
                        simpleIoc.Get<ICurbsideMobileApi>(),
                        simpleIoc.Get<ILocationsMobileApi>(),
                        simpleIoc.Get<IProductMobileApi>(),
                        simpleIoc.Get<IMenuMobileApi>(),
                        simpleIoc.Get<IDeliveryMobileApi>(),
                        simpleIoc.Get<IComboBundleMobileApi>()),
                Reuse.Transient);

            // Rewards, curbside and combo-bundle invokers are configured on the same
            // FrameworkClient factory; each resolution yields a fresh client because of the
            // transient lifetime above.
            simpleIoc.ConfigureRewardsUsingDefaultInvokers((ioc) => simpleIoc.Get<IFrameworkClient>());
            simpleIoc.ConfigureCurbsideUsingDefaultInvokers((ioc) => simpleIoc.Get<IFrameworkClient>());
            simpleIoc.ConfigureComboBundleUsingDefaultInvokers((ioc) => simpleIoc.Get<IFrameworkClient>());

        }

        /// <summary>
        /// Registers ordering state, order storage, user and notification invokers, and the order
        /// commands; it is called from SetupDependencies before IFrameworkClient is registered, and
        /// that is fine only because every use of the client sits in a factory lambda.
        /// </summary>
        private void RegisterOrderFunctionality(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            simpleIoc.RegisterOrderingStateModule();

            // The order repository is a singleton that reads feature toggles and the user context.
            simpleIoc.Register<IOrderRepository>(() =>
                new OrderRepository(
                    simpleIoc.Get<IFeatureTogglesService>(),
                    simpleIoc.Get<IUserContextContainer>()),
                Reuse.Singleton);

            // The checkout container is a singleton, so the checkout order it holds is shared
            // app-wide.
            simpleIoc.Register<ICheckoutOrderContainer>(() =>
                new CheckoutOrderContainer(
                    simpleIoc.Get<IUserContextContainer>()),
                Reuse.Singleton);

            simpleIoc.Register<ICheckInBarcodePlatformInvoker>(() =>
                new CheckInBarcodePlatformInvoker(
                    simpleIoc.Get<IPlatformClient>()));

            simpleIoc.Register<IUserServicePlatformInvoker>(() =>
                new UserServicePlatformInvoker(
                    simpleIoc.Get<IPlatformClient>()));

            simpleIoc.Register<INotificationPreferencesPlatformInvoker>(() =>
                new NotificationPreferencesPlatformInvoker(
                    simpleIoc.Get<IPlatformClient>()));

            // Built over IFrameworkClient, so each SetDeliveryInfoInvoker resolution also builds a
            // new transient FrameworkClient.
            simpleIoc.Register<ISetDeliveryInfoInvoker>(() =>
                new SetDeliveryInfoInvoker(
                    simpleIoc.Get<IFrameworkClient>()));
            
            // The check-in barcode module is given the custom invoker registered just above.
            simpleIoc.ConfigureCheckInBarcodeUsingCustomInvoker((ioc) => ioc.GetRequiredService<ICheckInBarcodePlatformInvoker>());
            simpleIoc.ConfigureUserService(ioc => ioc.Get<IUserServicePlatformInvoker>());
            // Unlike its neighbours, the short-profile container is added to serviceCollection
            // rather than simpleIoc.
            serviceCollection.ConfigureUserShortProfileContainer();
            simpleIoc.ConfigureNotificationPreferences(ioc => ioc.GetRequiredService<INotificationPreferencesPlatformInvoker>());
            simpleIoc.ConfigureUserShortProfileService();

            simpleIoc.ConfigureRewardRedeemService(ioc => ioc.Get<IRewardRedeemPlatformInvoker>());

            // The delivery and ordering invokers resolve IFrameworkClient; RegisterOrderService
            // follows so the order service can use the ordering module set up here.
            simpleIoc.ConfigureDeliveryUsingDefaultInvokers((ioc) => simpleIoc.Get<IFrameworkClient>());

            simpleIoc.ConfigureOrderingUsingDefaultInvokers(ioc => ioc.GetRequiredService<IFrameworkClient>());
            simpleIoc.RegisterOrderService();
            
            // Registered under its concrete type with no interface, so callers resolve
            // SetPickupTimeCommand directly; it pairs the order service with the ordering state
            // service.
            simpleIoc.Register<SetPickupTimeCommand>(() =>
                new SetPickupTimeCommand(
                    simpleIoc.Get<IOrderService>(),
                    simpleIoc.Get<IOrderingStateService>()));

            // The loyalty program details command is built on the balance-changed command.
            simpleIoc.Register<IGetLoyaltyProgramDetailsCommand>(() =>
                new GetLoyaltyProgramDetailsCommand(
                    simpleIoc.Get<IGetLoyaltyBalanceChangedCommand>()));
        }
        
        private void RegisterOrderConfigurationFunctionality(ISimpleIoc simpleIoc)
        {
            // Only delegates to the framework's order configuration module.
            simpleIoc.RegisterOrderConfigurationModule();
        }
        
        private void SetupCustomizationFunctionality(ISimpleIoc simpleIoc)
        {
            // The four customization helpers take no dependencies and have the default lifetime.
            simpleIoc.Register<IModifierMapper>(() => new ModifierMapper());
            simpleIoc.Register<IProductCustomizationFormatter>(() => new ProductCustomizationFormatter());
            simpleIoc.Register<IProductFullCustomizer>(() => new ProductFullCustomizer());
            simpleIoc.Register<IProductQuickCustomizer>(() => new ProductQuickCustomizer());
        }

        /// <summary>
        /// Sets up HTTP plumbing: a shared handler chain builder, the platform authentication
        /// handler, token refresh, the platform HttpClient and the Olo and FreedomPay payment
        /// clients.
        /// </summary>
        private void SetupPlatformClient([NotNull] IServiceCollection serviceCollection, [NotNull] ISimpleIoc simpleIoc)
        {
            // One builder instance holds every named handler, so the authentication handler and
            // the payment handlers below all live in this singleton.
            simpleIoc.Register<IHttpHandlersChainBuilder>(() => new HttpHandlersChainBuilder(), Reuse.Singleton);

            // The platform authentication options read the API key from IEnvironmentConfig when
            // that factory runs, not at registration.
            simpleIoc.AddPlatformAuthentication(container => new PlatformAuthenticationHandlerOptions(container.Get<IEnvironmentConfig>().PlatformConfig.ApiKey));

            simpleIoc.AddTelemetry();

            // The refresh-token invoker registered here is what PlatformTokenRefreshStrategy
            // resolves below.
            simpleIoc.RegisterRefreshTokenInvoker();
            simpleIoc.Register<IConnectivityService>(() =>
                    new ConnectivityService(simpleIoc.Get<IConnectivity>()),
                Reuse.Singleton);

            // The app's serializer has the default lifetime; the user context container is its
            // consumer here.
            simpleIoc.Register<ISerializer>(() => new Utils.Serializer());

            // Added to serviceCollection, but the factory ignores its serviceProvider argument and
            // takes IPreferences from simpleIoc.
            serviceCollection.Add<IApplicationContextService, ApplicationContextService>(
                (serviceProvider) =>
                    new ApplicationContextService(simpleIoc.Get<IPreferences>()), Reuse.Singleton);
            
            // The container receives both the ISecureStorage registered in simpleIoc and a new
            // Xamarin.Essentials SecureStorageImplementation, plus the cache factory, serializer
            // and encryption key provider.
            serviceCollection.Add<IUserContextContainer, UserContextContainer>(
                (serviceProvider) =>
                    new UserContextContainer(
                        simpleIoc.Get<ICacheFactory>(),
                        simpleIoc.Get<ISecureStorage>(),
                        new SecureStorageImplementation(),
                        simpleIoc.Get<ISerializer>(),
                        simpleIoc.Get<IEncryptionKeyProvider>()), Reuse.Singleton);
            
            // Registered after the UserContextContainer factory that needs it; that works because
            // the factory runs only when the container is first resolved.
            simpleIoc.Register<ICacheFactory>(() =>
                    new CacheFactory(simpleIoc.Get<IEncryptionService>()),
                Reuse.Singleton);
            
            // This factory resolves IUserContextContainer through serviceProvider rather than
            // simpleIoc, so it depends on that registration above.
            serviceCollection.Add<ISessionInfoContainer, SessionInfoContainer>(
                (serviceProvider) =>
                    new SessionInfoContainer(
                        serviceProvider.GetRequiredService<IUserContextContainer>()),
                Reuse.Singleton);

            // Transient: each resolution creates a new strategy over the refresh-token invoker and
            // the session info container.
            simpleIoc.Register<ITokenRefreshStrategy>(() =>
                    new PlatformTokenRefreshStrategy(
                        simpleIoc.Get<IRefreshTokenInvoker>(),
                        simpleIoc.Get<ILoggerFactory>(),
                        simpleIoc.Get<ISessionInfoContainer>()),
                Reuse.Transient);
            
            // The platform client is a singleton, so the URL, native handler and authentication
            // handler are resolved once, on first use, and reused for every request.
            serviceCollection.Add<IPlatformClient, PlatformClient>(
                (serviceProvider) =>
                {
                    // new Uri below throws if this configured URL is null or not a valid absolute
                    // URI, which surfaces when IPlatformClient is first resolved.
                    string platformUrl = simpleIoc.Get<IEnvironmentConfig>().PlatformConfig.Url;

                    HttpMessageHandler httpClientHandler = simpleIoc.Get<INativeHttpClientHandlerFactory>().CreateForPlatform();
                    // The delegating handler is looked up in the shared builder under the key
                    // "authentication".
                    DelegatingHandler authHandler = simpleIoc.Get<IHttpHandlersChainBuilder>().GetHandler("authentication");
                    
                    // Combines the base address, the timeout from Constants.Network.HttpTimeout,
                    // the native inner handler and the authentication handler into the client.
                    return ClientBuilder.Create(new Uri(platformUrl), Constants.Network.HttpTimeout,
                    httpClientHandler, authHandler);
                },
                Reuse.Singleton);

            // The Olo API key is read from environment config once, because the configuration is a
            // singleton.
            simpleIoc.Register<IPaymentServiceAuthenticationConfiguration>(
                () => new Services.Payment.PaymentServiceAuthenticationConfiguration(simpleIoc.Get<IEnvironmentConfig>().OloConfig.ApiKey),
                Reuse.Singleton);

            // The first factory gives the payment service its base URL from OloConfig; the second
            // adds an Olo authentication handler to the shared builder and returns the handler
            // stored under that key.
            simpleIoc.ConfigureOloPayment(
                (ioc) => new WelneRo.Framework.Core.Services.OloPayment.PaymentServiceConfiguration(simpleIoc.Get<IEnvironmentConfig>().OloConfig.Url),
                (ioc) =>
                {
                    IHttpHandlersChainBuilder builder = simpleIoc.Get<IHttpHandlersChainBuilder>();

                    // The handler is registered as a factory, so OloAuthenticationHandler and its
                    // configuration are created only when the builder produces the handler.
                    builder.AddNormalPriorityHandler("OloClientHandlerKey",
                        () => new OloAuthenticationHandler(ioc.Get<IPaymentServiceAuthenticationConfiguration>()));

                    return builder.GetHandler("OloClientHandlerKey");
                });
            
            // FreedomPay is configured the same way: its URL also comes from OloConfig.Url, and it
            // uses the same "OloClientHandlerKey" on the same shared builder, so both payment
            // services add to and read the same builder entry.
            simpleIoc.ConfigureFreedomPayPayment(
                (ioc) => new WelneRo.Framework.Core.Services.FreedomPay.PaymentServiceConfiguration(simpleIoc.Get<IEnvironmentConfig>().OloConfig.Url),
                (ioc) =>
                {
                    IHttpHandlersChainBuilder builder = simpleIoc.Get<IHttpHandlersChainBuilder>();

                    builder.AddNormalPriorityHandler("OloClientHandlerKey",
                        () => new OloAuthenticationHandler(ioc.Get<IPaymentServiceAuthenticationConfiguration>()));

                    return builder.GetHandler("OloClientHandlerKey");
                });
        }
    }
}
