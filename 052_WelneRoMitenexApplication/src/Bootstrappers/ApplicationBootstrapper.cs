/*
 * Registers the app's services into two containers at startup: a FlexiMvvm ISimpleIoc and an
 * IServiceCollection, both taken from the BootstrapperConfig. Register runs the base registrations
 * and fixes the culture. It then wires the domain services (authentication, sign-in flows, menu,
 * ordering, loyalty, email) and finally the HTTP side: the platform client, token refresh and the
 * Olo and FreedomPay payment clients. Most registrations are factory lambdas that call Get or
 * GetRequiredService inside their body, so a dependency may be registered after the service that
 * needs it. Most HTTP-backed services share one IPlatformClient, whose handler comes from a single
 * IHttpHandlersChainBuilder.
 */
using System;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Curbside;
using WelneRo.Framework.Client.Services.Platform.Delivery;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers;
using WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTransfer;
using WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.ApplyCoupon;
using WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.LoyaltyHistory;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.AppConfig;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Http.HandlersChainBuilder;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.HttpHandlers.PlatformAuthentication;
using WelneRo.Framework.Core.Services.Authentication.SignInApple;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Authentication.SignInGuest;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Authentication.TokenRefresh;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Email;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Core.Services.LinkOutService;
using WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Core.Session;
using WelneRo.Framework.Encryption;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.Bootstrappers;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Connectivity;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.Infrastructure.PlatformInteractrions;
using WelneRo.Framework.Infrastructure.Preferences;
using WelneRo.Framework.Infrastructure.Security;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Application.AppConfig;
using WelneRo.Mitenex.Application.Analytics;
using WelneRo.Mitenex.Application.AppConstants;
using WelneRo.Mitenex.Application.Services.Authentication;
using WelneRo.Mitenex.Application.Services.Authentication.RefreshTokenInvoker;
using WelneRo.Mitenex.Application.Services.Authentication.SignInCredentials;
using WelneRo.Mitenex.Application.Services.Authentication.SignInFacebook;
using WelneRo.Mitenex.Application.Services.Authentication.SignInApple;
using WelneRo.Mitenex.Application.Services.Authentication.SignInGuest;
using WelneRo.Mitenex.Application.Services.Authentication.SignUp;
using WelneRo.Mitenex.Application.Services.Health;
using WelneRo.Mitenex.Application.Services.LinkOut;
using WelneRo.Mitenex.Application.Services.Menu;
using WelneRo.Mitenex.Application.Services.Rewards.LoyaltyProgram;
using WelneRo.Mitenex.Application.Services.User.Invokers;
using WelneRo.Mitenex.Application.Utils;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using WelneRo.Mitenex.Platform.Client.Services.Extensions.Platform;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;
using Reuse = FlexiMvvm.Ioc.Reuse;
using AuthenticationService = WelneRo.Mitenex.Application.Services.Authentication.AuthenticationService;
using ProductService = WelneRo.Mitenex.Application.Services.Menu.ProductService;
using Serializer = WelneRo.Mitenex.Application.Utils.Serializer;
using IConnectivity = WelneRo.Framework.Infrastructure.Connectivity.IConnectivity;

namespace WelneRo.Mitenex.Application.Bootstrappers
{
    /// <summary>
    /// Startup registrar for the Mitenex application, built on the shared BootstrapperBase.
    /// </summary>
    public class ApplicationBootstrapper : BootstrapperBase
    {
        /// <summary>
        /// Entry point called with the bootstrap configuration. It runs the base registrations,
        /// then the culture, the domain services and the HTTP clients, in that order.
        /// </summary>
        public override void Register(BootstrapperConfig config)
        {
            // Base registrations go first, so this class adds to the container contents the base
            // class has already set up.
            base.Register(config);

            // Both container handles come from the same config and are passed down to every setup
            // step. Some services are added through the IServiceCollection and others through the
            // ISimpleIoc.
            var serviceCollection = config.GetServiceCollection();
            var simpleIoc = config.GetSimpleIoc();

            // Runs before any service is registered, so anything formatted during later setup
            // already uses the fixed culture.
            SetupCulture();
            SetupDependencies(serviceCollection, simpleIoc);
            SetupPlatformClient(serviceCollection, simpleIoc);
        }

        /// <summary>
        /// Pins the culture so number and date formatting does not depend on the device locale. For
        /// example, 1234.5 is formatted as "1,234.5" and not with a comma as the decimal separator.
        /// </summary>
        private void SetupCulture()
        {
            // GetCultureInfo returns a cached read-only CultureInfo. The setter changes the
            // culture of the current thread only.
            System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
        }

        /// <summary>
        /// Registers the domain-level services. Each Register call stores a factory and a Reuse
        /// mode. With Singleton, the factory builds one instance that is then shared. With
        /// Transient, every resolve builds a new object.
        /// </summary>
        private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // Each Add call returns the same container, so the platform services (connectivity,
            // device info, preferences, security, dispatchers, sharing, clipboard, email, browser)
            // are added in one fluent chain.
            simpleIoc
                .AddConnectivity()
                .AddDeviceInfo()
                .AddPreferences()
                .AddSecurity()
                .AddPlatformInteractions()
                .AddDispatchers()
                .AddSharing()
                .AddClipboard()
                .AddEmail()
                .AddBrowser();
            
            // The Get for IMenuService sits inside the lambda, so it is evaluated only when the
            // factory runs. This is why it can depend on the MenuService registration further down
            // this method.
            simpleIoc.Register<IPurchaseAnalyticsEventFactory>(() => new MitenexPurchaseAnalyticsEventFactory(simpleIoc.Get<IMenuService>()), Reuse.Singleton);
            // Transient, so every resolve of IAppConfig constructs a fresh AppConfig instance.
            simpleIoc.Register<IAppConfig>(() => new AppConfig.AppConfig(), Reuse.Transient);
            simpleIoc.Register<IErrorResponseHandler>(() => new ErrorResponseHandler(), Reuse.Singleton);
            simpleIoc.Register<ILinkOutService>(() => new LinkOutService(simpleIoc.Get<IPlatformInteractions>()), Reuse.Singleton);
            // The invoker factory resolves IFrameworkClient from the provider passed to it. That
            // client is registered later in this method, which the deferred lambda allows.
            simpleIoc.ConfigureLocationsUsingDefaultInvokers(x => x.GetRequiredService<IFrameworkClient>());
            // Fully qualified names bind the Mitenex FavoriteLocationService to the framework's
            // location interface. The two namespaces both define location types.
            simpleIoc.Register<WelneRo.Framework.Core.Services.Locations.IFavoriteLocationService>(() =>
                new WelneRo.Mitenex.Application.Services.Locations.FavoriteLocationService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<WelneRo.Framework.Core.Services.Locations.ILocationService>()), Reuse.Singleton);

            simpleIoc.Register<IHealthService>(() => 
                                               new HealthService(simpleIoc.Get<IPlatformClient>()), Reuse.Singleton);
            
            // AuthenticationService is the using-alias for the Mitenex implementation, not the
            // framework type of the same name. As a singleton, the one instance is shared by every
            // sign-in and sign-up service below.
            simpleIoc.Register<IAuthenticationService>(() => 
                                                       new AuthenticationService(simpleIoc.Get<ILoggerFactory>(),
                                                                                 simpleIoc.Get<ISessionInfoContainer>(),
                                                                                 simpleIoc.Get<IUserContextContainer>(), 
                                                                                 simpleIoc.Get<IPlatformClient>()), Reuse.Singleton);
            // Credential sign-in. Like the other sign-in services, it receives the shared
            // authentication service, session container and platform client. Each resolves only
            // when first requested.
            simpleIoc.Register<ISignInCredentialsService>(
                () => new SignInCredentialsService(simpleIoc.Get<IAuthenticationService>(),
                                                   simpleIoc.Get<IApplicationContextService>(),
                                                   simpleIoc.Get<IConnectivityService>(),
                                                   simpleIoc.Get<ISessionInfoContainer>(),
                                                   simpleIoc.Get<IPlatformClient>(),
                                                   simpleIoc.Get<IDeviceInfoService>(),
                                                   simpleIoc.Get<IErrorResponseHandler>(),
                                                   simpleIoc.Get<ILoggerFactory>()),
                Reuse.Singleton);

            // The Facebook flow also receives IAppleService and IApplicationContextService,
            // besides the dependencies the other sign-in services take.
            simpleIoc.Register<ISignInFacebookService>(
                () => new SignInFacebookService(simpleIoc.Get<IAuthenticationService>(),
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

            simpleIoc.Register<ISignInAppleService>(
                () => new SignInAppleService(simpleIoc.Get<IAuthenticationService>(),
                                             simpleIoc.Get<IConnectivityService>(),
                                             simpleIoc.Get<ISessionInfoContainer>(),
                                             simpleIoc.Get<IPlatformClient>(),
                                             simpleIoc.Get<IDeviceInfoService>(),
                                             simpleIoc.Get<ILoggerFactory>(),
                                             simpleIoc.Get<IAppleService>(),
                                             simpleIoc.Get<IErrorResponseHandler>(),
                                             simpleIoc.Get<IApplicationContextService>()),
                Reuse.Singleton);

            // Guest sign-in takes no device-info service, unlike the credential and social flows.
            simpleIoc.Register<ISignInGuestService>(
                () => new SignInGuestService(simpleIoc.Get<IAuthenticationService>(),
                                             simpleIoc.Get<IApplicationContextService>(),
                                             simpleIoc.Get<IConnectivityService>(),
                                             simpleIoc.Get<ISessionInfoContainer>(),
                                             simpleIoc.Get<IPlatformClient>(),
                                             simpleIoc.Get<IErrorResponseHandler>(),
                                             simpleIoc.Get<ILoggerFactory>()),
                Reuse.Singleton);
            
            // Sign-up takes the same shared dependencies as the sign-in flows. Keep its argument
            // order in step with the SignUpService constructor.
            simpleIoc.Register<ISignUpService>(
                () => new SignUpService(simpleIoc.Get<IAuthenticationService>(), 
                                        simpleIoc.Get<IConnectivityService>(),
                                        simpleIoc.Get<ISessionInfoContainer>(),
                                        simpleIoc.Get<IApplicationContextService>(),
                                        simpleIoc.Get<IPlatformClient>(),
                                        simpleIoc.Get<ILoggerFactory>(),
                                        simpleIoc.Get<IErrorResponseHandler>(),
                                        simpleIoc.Get<IDeviceInfoService>()),
                Reuse.Singleton);

            // A static call that runs right away during registration, unlike the deferred
            // factories around it. It sets up the file-system cache under the "Mitenex" name
            // before the order modules are registered.
            FileSystemCacheService.Init("Mitenex");
            
            // The ordering modules and the order-configuration module are registered here, between
            // the authentication and menu sections.
            RegisterOrderFunctionality(serviceCollection, simpleIoc);
            RegisterOrderConfigurationFunctionality(simpleIoc);
            
            simpleIoc.Register<IMenuService>(
                () => new MenuService(
                    simpleIoc.Get<IMenuRepository>(),
                    simpleIoc.Get<ILoggerFactory>()),
                Reuse.Singleton);
            
            // ProductService is the using-alias for the Mitenex menu implementation. It reads
            // through the ICacheFactory registered in SetupPlatformClient.
            simpleIoc.Register<IProductService>(
                () => new ProductService(
                    simpleIoc.Get<ICacheFactory>(),
                    simpleIoc.Get<ILoggerFactory>(),
                    simpleIoc.Get<IPlatformClient>(), 
                    simpleIoc.Get<IErrorResponseHandler>()),
                Reuse.Singleton);

            // The loyalty balance is held as a singleton built over the shared user context
            // container.
            simpleIoc.Register<ILoyaltyBalanceContainer>(
                () => new LoyaltyBalanceContainer(simpleIoc.Get<IUserContextContainer>()), Reuse.Singleton);

            // This factory ignores its argument and resolves through the captured simpleIoc. The
            // menu line below resolves through the provider it is given. Both return an
            // IFrameworkClient.
            simpleIoc.ConfigureCouponUsingDefaultInvokers(_ => simpleIoc.Get<IFrameworkClient>());

            simpleIoc.ConfigureMenuUsingDefaultInvokers(x => x.GetRequiredService<IFrameworkClient>());

            // Eight thin API wrappers over the one IPlatformClient. All are transient, so each
            // resolve wraps the same client in a new object.
            simpleIoc.Register<IRewardsMobileApi>(() => new RewardsMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            simpleIoc.Register<IOrderingMobileApi>(() => new OrderingMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            simpleIoc.Register<ICurbsideMobileApi>(() => new CurbsideMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            simpleIoc.Register<ILocationsMobileApi>(() => new LocationsMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            simpleIoc.Register<IProductMobileApi>(() => new ProductMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            simpleIoc.Register<IMenuMobileApi>(() => new MenuMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            simpleIoc.Register<IDeliveryMobileApi>(() => new DeliveryMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            simpleIoc.Register<IComboBundleMobileApi>(() => new ComboBundleMobileApi(simpleIoc.Get<IPlatformClient>()), Reuse.Transient);
            // FrameworkClient aggregates the eight APIs in its constructor's order. Because it is
            // transient, every invoker factory that resolves IFrameworkClient gets its own
            // aggregate and eight new wrappers.
            simpleIoc.Register<IFrameworkClient>(() => new FrameworkClient(simpleIoc.Get<IRewardsMobileApi>(), 
                                                                           simpleIoc.Get<IOrderingMobileApi>(),
                                                                           simpleIoc.Get<ICurbsideMobileApi>(),
                                                                           simpleIoc.Get<ILocationsMobileApi>(),
                                                                           simpleIoc.Get<IProductMobileApi>(),
                                                                           simpleIoc.Get<IMenuMobileApi>(),
                                                                           simpleIoc.Get<IDeliveryMobileApi>(),
                                                                           simpleIoc.Get<IComboBundleMobileApi>()), 
                 Reuse.Transient);

            // The rewards, curbside, combo bundle, nutrition and loyalty history modules all get
            // their invokers from the IFrameworkClient registered just above.
            simpleIoc.ConfigureRewardsUsingDefaultInvokers(_ => simpleIoc.Get<IFrameworkClient>());
            simpleIoc.ConfigureCurbsideUsingDefaultInvokers(_ => simpleIoc.Get<IFrameworkClient>());
            simpleIoc.ConfigureComboBundleUsingDefaultInvokers(_ => simpleIoc.Get<IFrameworkClient>());
            simpleIoc.ConfigureNutritionInformationUsingDefaultInvoker(x => x.GetRequiredService<IFrameworkClient>());
            simpleIoc.ConfigureLoyaltyHistoryUsingDefaultInvoker(x => x.GetRequiredService<IFrameworkClient>());

            // The loyalty program service talks to the platform client directly, not through
            // IFrameworkClient. It takes the connectivity service and the error handler as well.
            simpleIoc.Register<ILoyaltyProgramService>(
                () => new LoyaltyProgramService(
                    simpleIoc.Get<IPlatformClient>(),
                    simpleIoc.Get<IConnectivityService>(),
                    simpleIoc.Get<IErrorResponseHandler>(),
                    simpleIoc.Get<ILoggerFactory>()),
                Reuse.Singleton);

            // Registers the email service first. The commands on the next line receive it through
            // their factory.
            simpleIoc.RegisterEmailService();
            
            simpleIoc.RegisterEmailCommands(x => x.Get<IEmailService>()); 
        }

        /// <summary>
        /// Wires ordering, user profile, notification preferences, check-in barcode, reward redeem
        /// and delivery. Mitenex invokers are registered first, then the framework modules that
        /// consume them through factories.
        /// </summary>
        private void RegisterOrderFunctionality(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // Registers the ordering state module that the order services and the pickup-time
            // command build on.
            simpleIoc.RegisterOrderingStateModule();
            // The order repository is a singleton that reads feature toggles and the user context.
            simpleIoc.Register<IOrderRepository>(
                () => new OrderRepository(simpleIoc.Get<IFeatureTogglesService>(),
                                          simpleIoc.Get<IUserContextContainer>()),
                Reuse.Singleton);

            simpleIoc.Register<ICheckoutOrderContainer>(
                () => new CheckoutOrderContainer(simpleIoc.Get<IUserContextContainer>()), Reuse.Singleton);

            // Transient platform invokers. The ConfigureUserService and
            // ConfigureNotificationPreferences calls below resolve them through their factories.
            simpleIoc.Register<IUserServicePlatformInvoker>(
                () => new UserServicePlatformInvoker(
                    simpleIoc.Get<IPlatformClient>()),
                Reuse.Transient);

            simpleIoc.Register<INotificationPreferencesPlatformInvoker>(
                () => new NotificationPreferencesPlatformInvoker(
                    simpleIoc.Get<IPlatformClient>()),
                Reuse.Transient);

            // Delivery info is set through IFrameworkClient, not through IPlatformClient directly.
            simpleIoc.Register<ISetDeliveryInfoInvoker>(
                () => new SetDeliveryInfoInvoker(simpleIoc.Get<IFrameworkClient>()), Reuse.Transient);

            simpleIoc.ConfigureCheckInBarcodeUsingDefaultInvokers(x => x.GetRequiredService<IFrameworkClient>());

            // The user service gets its invoker from the transient registration above, so each run
            // of this factory gets a new invoker.
            simpleIoc.ConfigureUserService(x => x.Get<IUserServicePlatformInvoker>());
            // The short-profile container is added to the IServiceCollection, not to simpleIoc.
            serviceCollection.ConfigureUserShortProfileContainer();
            simpleIoc.ConfigureNotificationPreferences(x => x.GetRequiredService<INotificationPreferencesPlatformInvoker>());
            simpleIoc.ConfigureUserShortProfileService();
            
            // Reward redemption is configured with a factory that resolves
            // IRewardRedeemPlatformInvoker.
            simpleIoc.ConfigureRewardRedeemService(x => x.Get<IRewardRedeemPlatformInvoker>());
            
            simpleIoc.ConfigureDeliveryUsingDefaultInvokers(_ => simpleIoc.Get<IFrameworkClient>());
            simpleIoc.ConfigureOrderingUsingDefaultInvokers(x => x.GetRequiredService<IFrameworkClient>());
            
            // Registers the order service. The pickup-time command below resolves IOrderService
            // through its factory.
            simpleIoc.RegisterOrderService();
            // Registered under its concrete class, not an interface. Being transient, every
            // resolve builds a new command over the current order and ordering-state services.
            simpleIoc.Register<SetPickupTimeCommand>(
                () => new SetPickupTimeCommand(simpleIoc.Get<IOrderService>(), 
                                               simpleIoc.Get<IOrderingStateService>()),
                Reuse.Transient);
        }

        /// <summary>
        /// Delegates to the order-configuration module's own registration. Kept separate from the
        /// ordering registrations above.
        /// </summary>
        private void RegisterOrderConfigurationFunctionality(ISimpleIoc simpleIoc)
        {
            simpleIoc.RegisterOrderConfigurationModule();
        }

        /// <summary>
        /// Builds the HTTP side. This covers the shared handler chain, platform authentication and
        /// telemetry, token refresh, context and session containers, and the platform client. The
        /// Olo and FreedomPay payment clients come last.
        /// </summary>
        private void SetupPlatformClient(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
        {
            // A single shared builder. The platform client reads its handler from it under
            // "authentication", and the Olo step adds and reads its own handler under a separate
            // key.
            simpleIoc.Register<IHttpHandlersChainBuilder>(() => new HttpHandlersChainBuilder(), Reuse.Singleton);
                        
            // The options factory reads the platform API key from IEnvironmentConfig through the
            // container passed in. The key is read only when that factory runs.
            simpleIoc.AddPlatformAuthentication(container => new PlatformAuthenticationHandlerOptions(
                                                    container.Get<IEnvironmentConfig>().PlatformConfig.ApiKey));
            simpleIoc.AddTelemetry();

            simpleIoc.RegisterRefreshTokenInvoker();
            // IConnectivity is aliased to the framework interface, not the Xamarin.Essentials one,
            // so ConnectivityService wraps the framework abstraction.
            simpleIoc.Register<IConnectivityService>(
                () => new ConnectivityService(simpleIoc.Get<IConnectivity>()),
                Reuse.Singleton);
            // Utils.Serializer is the application's own serializer. Being transient, each
            // consumer, such as the user context container, gets its own instance.
            simpleIoc.Register<ISerializer>(() => new Utils.Serializer(), Reuse.Transient);
                        
            // Added to the IServiceCollection. The factory ignores its serviceProvider and
            // resolves preferences from simpleIoc.
            serviceCollection.Add<IApplicationContextService, ApplicationContextService>(
                serviceProvider => new ApplicationContextService(
                    simpleIoc.Get<IPreferences>()),
                Reuse.Singleton);
            // A singleton user context, built once. It receives secure storage resolved from
            // simpleIoc and also a SecureStorageImplementation constructed directly in this
            // factory. It also gets the cache factory, the serializer and the encryption key
            // provider.
            serviceCollection.Add<IUserContextContainer, UserContextContainer>(
                serviceProvider => new UserContextContainer(
                    simpleIoc.Get<ICacheFactory>(),
                    simpleIoc.Get<ISecureStorage>(), 
                    new SecureStorageImplementation(), 
                    simpleIoc.Get<ISerializer>(),
                    simpleIoc.Get<IEncryptionKeyProvider>()),
                Reuse.Singleton);

            // Registered after the user context container that uses it. This works only because
            // that container's factory is deferred.
            simpleIoc.Register<ICacheFactory>(() => new CacheFactory(simpleIoc.Get<IEncryptionService>()), Reuse.Singleton);
            
            // Unlike its neighbours, this factory resolves through the serviceProvider it
            // receives. The session info container wraps the same singleton user context.
            serviceCollection.Add<ISessionInfoContainer, SessionInfoContainer>(
                serviceProvider => new SessionInfoContainer(
                    serviceProvider.GetRequiredService<IUserContextContainer>()
                ),
                Reuse.Singleton
            );
            
            // Transient, so each resolve builds a refresh strategy over the refresh invoker,
            // logger factory and session container.
            simpleIoc.Register<ITokenRefreshStrategy>(() => new PlatformTokenRefreshStrategy(
                simpleIoc.Get<IRefreshTokenInvoker>(),
                simpleIoc.Get<ILoggerFactory>(),
                simpleIoc.Get<ISessionInfoContainer>()), Reuse.Transient);
            
            // Singleton, so the URL, timeout and handlers are read once, on the first resolve.
            // Later changes to the environment config do not reach the existing client.
            serviceCollection.Add<IPlatformClient, PlatformClient>(
                serviceProvider =>
                {
                    // new Uri throws ArgumentNullException if the URL is null, and
                    // UriFormatException if it is malformed or relative. Either error surfaces on
                    // the first resolve of IPlatformClient.
                    var url = simpleIoc.Get<IEnvironmentConfig>().PlatformConfig.Url;

                    // The client gets the base address, the app-wide timeout constant, a
                    // platform-specific native handler and the handler from the shared chain
                    // builder under "authentication".
                    return ClientBuilder.Create(
                        new Uri(url),
                        AppConstants.Constants.Network.HttpTimeout,
                        simpleIoc.Get<INativeHttpClientHandlerFactory>().CreateForPlatform(),
                        simpleIoc.Get<IHttpHandlersChainBuilder>().GetHandler("authentication"));

                },
                    Reuse.Singleton
            );

            // The Olo authentication handler below signs payment calls with the Olo section's key.
            simpleIoc.Register<IPaymentServiceAuthenticationConfiguration>(
                () => new Services.Payment.PaymentServiceAuthenticationConfiguration(simpleIoc.Get<IEnvironmentConfig>().OloConfig.ApiKey),
                Reuse.Singleton);

            // Two factories. The first gives the Olo client its base URL from OloConfig. The
            // second supplies its outgoing HTTP handler from the shared chain builder.
            simpleIoc.ConfigureOloPayment(ioc => 
                            new PaymentServiceConfiguration(
                                simpleIoc.Get<IEnvironmentConfig>().OloConfig.Url
                            ), ioc =>
                            {
                                // Uses the same singleton builder the platform client reads from.
                                // The Olo handler is registered under its own key, so it does not
                                // replace the "authentication" handler.
                                var chainBuilder = simpleIoc.Get<IHttpHandlersChainBuilder>();

                                // The handler is created inside a lambda, so the builder decides
                                // when to build it. The authentication configuration registered
                                // just above is resolved at that point.
                                chainBuilder.AddNormalPriorityHandler("OloClientHandlerKey",
                                    () =>
                                        new OloAuthenticationHandler(ioc.Get<IPaymentServiceAuthenticationConfiguration>()));

                                // The key must match the string used in AddNormalPriorityHandler
                                // exactly. Otherwise a different handler is looked up.
                                return chainBuilder.GetHandler("OloClientHandlerKey");
                            }
            );

            // Digital wallet payments at checkout go through the FreedomPay client, signed with its
            // section's key.
            Framework.Core.Services.FreedomPay.FreedomPayPaymentContainerExtensions.ConfigureFreedomPayPayment(simpleIoc,
                ioc => new Framework.Core.Services.FreedomPay.PaymentServiceConfiguration(simpleIoc.Get<IEnvironmentConfig>().FreedomPayConfig.Url),
                ioc => new Services.Payment.PaymentServiceAuthenticationConfiguration(simpleIoc.Get<IEnvironmentConfig>().FreedomPayConfig.ApiKey));
        }
    }
}
