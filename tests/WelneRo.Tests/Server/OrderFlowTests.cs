/*
 * Each test gets a fresh in-process platform server that accepts cards, and the process-wide
 * backend URL variable is pointed at that server while the test runs. Start then builds a
 * container the way a device start would: device registrations first, then the brand's
 * bootstrappers in the order given. The tests drive a customer through the brand's own services,
 * from sign-up to a paid order, and check that the order shows up in recent orders and that
 * loyalty points grew. The Mitenex pickup-time tests use the same container to set and clear the
 * time wanted on a basket.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;
using WelneRo.Framework.Core.Services.Authentication.SignUp;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.OloPayment.Command;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User.Session;
using WelneRo.Stubs.PlatformServer;
using Xunit;
using ZalnoRelApp = WelneRo.ZalnoRel.Application.Services;

namespace WelneRo.Tests.Server
{
    /// <summary>
    /// A customer's whole way through each app's own services, as its bootstrappers join them, against
    /// the backend stand-in started in this process: sign up, sign in, the menu of a location, a basket,
    /// the order placed with a card, then the order among recent orders and the loyalty points grown.
    /// The tests register only the device's part the Android start would (environment, HTTP handler
    /// that sends the apps' backend hosts to WELNERO_BACKEND_URL, logging, storage).
    /// </summary>
    [Collection("WELNERO_BACKEND_URL")]
    public sealed class OrderFlowTests : IAsyncLifetime
    {
        /// <summary>
        /// Env uses this one host for both the platform and the payment configuration, so every
        /// brand request starts from this address before the device handlers send it on to the test
        /// server.
        /// </summary>
        private const string BackendHost = "https://api.storefront.example/";
        /// <summary>
        /// Set in InitializeAsync and disposed in DisposeAsync, so no test sees another test's
        /// server.
        /// </summary>
        private PlatformServer _server;

        /// <summary>
        /// xUnit calls this on a new instance before each test, so every test starts with an empty
        /// server and no accounts or orders from earlier tests.
        /// </summary>
        public async Task InitializeAsync()
        {
            _server = await PlatformServerApp.StartAsync();
            // Switched on before any call is made, because every order flow here pays by card.
            _server.Billing.AcceptCards = true;
            // The variable is process-wide, which is why the class sits in a named collection and
            // the assembly turns off parallel test runs.
            Environment.SetEnvironmentVariable(Xamarin.Android.Net.AndroidClientHandler.BackendUrlVariable, _server.Url);
        }

        public async Task DisposeAsync()
        {
            // Cleared before the server stops, so nothing that runs afterwards picks up the URL of
            // a closed server.
            Environment.SetEnvironmentVariable(Xamarin.Android.Net.AndroidClientHandler.BackendUrlVariable, null);
            await _server.DisposeAsync();
        }

        /// <summary>
        /// Runs as the QA environment with IsUiTest set. Crash reporting and analytics are off, and
        /// every optional third-party configuration is null.
        /// </summary>
        private sealed class Env : IEnvironmentConfig
        {
            /// <summary>
            /// One instance, whose certificate chains hold only nulls, is shared by both
            /// configurations below.
            /// </summary>
            private static readonly SslPinningConfig NoPins = new SslPinningConfig(false, new SslCertificateChain(null, null, null), new SslCertificateChain(null, null, null));

            public PlatformConfig PlatformConfig { get; } = new PlatformConfig(BackendHost, "key", NoPins);
            public OloConfig OloConfig { get; } = new OloConfig(BackendHost, "key", NoPins);
            public CurrentEnvironment CurrentEnvironment => CurrentEnvironment.Qa;
            public bool IsUiTest => true;
            public bool EnableCrashReporting => false;
            public bool EnableAnalytics => false;
            public AppCenterConfig AppCenterConfig => null;
            public ApplicationInsightsConfig ApplicationInsightsConfig => null;
            public KochavaConfig KochavaConfig => null;
            public BritefenConfig BritefenConfig => null;
            public FreedomPayConfig FreedomPayConfig => null;
            public string CustomerSatisfactionSurveyUrl => null;

            public RecaptchaConfig RecaptchaConfig => null;

            public GatewayMerchantConfig GatewayMerchantConfig => null;
        }

        /// <summary>
        /// Each method returns a new AndroidClientHandler. That means every client kind (platform,
        /// session, health, payment, images and the rest) obeys the backend URL variable that
        /// InitializeAsync sets.
        /// </summary>
        private sealed class DeviceHandlers : INativeHttpClientHandlerFactory
        {
            public HttpMessageHandler CreateForPlatform() => new Xamarin.Android.Net.AndroidClientHandler();
            public HttpMessageHandler CreateForPlatformSession() => new Xamarin.Android.Net.AndroidClientHandler();
            public HttpMessageHandler CreateForPlatformHealth() => new Xamarin.Android.Net.AndroidClientHandler();
            public HttpMessageHandler CreateForOlo() => new Xamarin.Android.Net.AndroidClientHandler();
            public HttpMessageHandler CreateForCheetah() => new Xamarin.Android.Net.AndroidClientHandler();
            public HttpMessageHandler CreateForImages() => new Xamarin.Android.Net.AndroidClientHandler();
        }

        /// <summary>
        /// Gives the payment service the same fixed key that Env uses.
        /// </summary>
        private sealed class OloKey : IPaymentServiceAuthenticationConfiguration
        {
            public string ApiKey => "key";
        }

        /// <summary>
        /// The builder is built without any parameter added, so remote configuration starts with no
        /// brand defaults.
        /// </summary>
        private sealed class NoRemoteDefaults : IRemoteConfigDefaultParametersFactory
        {
            public RemoteConfigParameters Create() => new RemoteConfigParametersBuilder().Build();
        }

        /// <summary>
        /// A single object stands in for both the device-info and the Britefen services. It reports
        /// the fixed GUID "device-1", and every Britefen call does nothing.
        /// </summary>
        private sealed class ZalnoRelDevice : WelneRo.ZalnoRel.Application.DeviceInfo.IDeviceInfoService, WelneRo.ZalnoRel.Application.Services.Britefen.IBritefenService
        {
            public Task<string> GetDeviceGuidAsync() => Task.FromResult("device-1");
            public void Engage(string eventName, System.Collections.Generic.IDictionary<string, object> customData = null) { }
            public void SetLocation(long locationId, string locationName) { }
            public void SetUser(long userId) { }
        }

        /// <summary>
        /// What ZalnoRel's framework customization and Android platform bootstrappers register for its services
        /// (those two do not compile yet): the framework's connectivity, preferences and cache, and the device's services.
        /// </summary>
        private sealed class ZalnoRelDefaults : BootstrapperBase
        {
            /// <summary>
            /// Adds the framework parts that ZalnoRel's own bootstrappers expect to find already
            /// registered. The cache, named "Pridetec", gets its encryptor and key provider from
            /// the container through the given functions.
            /// </summary>
            public override void Register(BootstrapperConfig config)
            {
                var services = config.GetServiceCollection();
                services.RegisterDefaultConnectivityDependencies();
                services.RegisterDefaultPreferencesDependencies();
                services.RegisterDefaultCacheDependencies(
                    "Pridetec",
                    p => p.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                    p => p.GetRequiredService<WelneRo.Framework.Encryption.IEncryptionKeyProvider>());
                // Both interfaces below are registered as singletons that return this same
                // instance.
                var device = new ZalnoRelDevice();
                config.GetSimpleIoc().Register<WelneRo.ZalnoRel.Application.DeviceInfo.IDeviceInfoService>(() => device, Reuse.Singleton);
                config.GetSimpleIoc().Register<WelneRo.ZalnoRel.Application.Services.Britefen.IBritefenService>(() => device, Reuse.Singleton);
            }
        }

        /// <summary>The device's registrations, then the brand's bootstrappers, as the Android start runs them.</summary>
        private static ISimpleIoc Start(params IBootstrapper[] bootstrappers)
        {
            // The SimpleIoc wraps the same service collection, so registrations made through
            // either one end up in one container.
            var services = new ServiceCollection();
            var ioc = new SimpleIoc(services);
            // Bootstrappers receive only this config, so it must carry both the collection and the
            // IoC before any Register call.
            var config = new BootstrapperConfig();
            config.SetServiceCollection(services);
            config.SetSimpleIoc(ioc);
            // These device-side services are registered before any bootstrapper runs, so the brand
            // registrations find them in place.
            ioc.Register<IEnvironmentConfig>(() => new Env(), Reuse.Singleton);
            ioc.Register<INativeHttpClientHandlerFactory>(() => new DeviceHandlers(), Reuse.Singleton);
            ioc.Register<ILoggerFactory>(() => NullLoggerFactory.Instance, Reuse.Singleton);
            ioc.Register<IPaymentServiceAuthenticationConfiguration>(() => new OloKey(), Reuse.Singleton);
            // The encryptor and version tracking that secure storage asks for are registered on
            // the next two lines.
            services.RegisterDefaultSecureStorageDependencies(
                p => p.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                p => p.GetRequiredService<Xamarin.Essentials.Interfaces.IVersionTracking>());
            services.RegisterDefaultValueEncryptorDependencies();
            services.RegisterDefaultVersionTrackingDependencies();
            services.RegisterDefaultRemoteConfigPlatformDependencies();
            // Feature toggles and suggested sell both read the read-only storage that the
            // remote-config registration provides.
            services.RegisterDefaultRemoteConfigDependencies(_ => new NoRemoteDefaults());
            services.RegisterDefaultFeatureTogglesDependencies(p => p.GetRequiredService<IRemoteConfigReadOnlyStorage>());
            services.RegisterDefaultSuggestedSellDependencies(p => p.GetRequiredService<IRemoteConfigReadOnlyStorage>());
            // Bootstrappers run in argument order; for ZalnoRel that means defaults, then
            // infrastructure, platform infrastructure and application.
            foreach (var bootstrapper in bootstrappers)
            {
                bootstrapper.Register(config);
            }
            return ioc;
        }

        /// <summary>
        /// The customer's way through the framework's services both mobile-API brands join: sign up,
        /// sign in, a location's menu, a basket with one product, the order paid by card, then recent
        /// orders and the points as <paramref name="points"/> reads them from the loyalty balance.
        /// </summary>
        private static async Task OrderThroughTheAppsServices(ISimpleIoc ioc, Func<AccountBalance, double> points)
        {
            // Creates Mia's account on the fresh server.
            await ioc.Get<ISignUpService>().SignUpAsync(new SignUpParametersBase(
                "mia@example.com", "Secret123!", new UserInfo("Mia", "Lee", "5550100", true), new NotificationPreferencesInfo()));
            // Drops the session left by sign-up, so the credential sign-in that follows is what
            // establishes the session used afterwards.
            await ioc.Get<ISessionInfoContainer>().ClearAsync();
            await ioc.Get<ISignInCredentialsService>().SignInCredentialsAsync(new SignInCredentialsBase("mia@example.com", "Secret123!"));
            // Baseline for the final check. The brand-specific selector picks the balance field:
            // Mitenex passes GetUnbankedPoints and BrilaRex passes LoyaltyPoints.
            var pointsBefore = points((await ioc.Get<IRewardsService>().GetRewardsInfo()).AccountBalance);

            // Location 101 is used for both the menu and the order.
            var menu = await ioc.Get<IMenuService>().GetMenuAsync(101);
            // Flattens every category and takes the first item typed Product; this throws if
            // location 101's menu has none.
            var product = menu.MenuItems.SelectMany(c => c.Items).First(i => i.Type == MenuItemType.Product);
            var orders = ioc.Get<IOrderService>();
            var order = await orders.Create().CreateOrderAsync(new CreateOrderRequest(101, new DeliveryInfo(DeliveryMode.PickUpStation)));
            // The call returns the updated basket, and it is reassigned so that order.Total below
            // includes the two units added.
            order = await orders.Products().AddProductAsync(new AddProductRequest(order.Id, product.Id, 2, null));
            // The session supplies both the user id and the auth token, and the payment call takes
            // each of them twice: inside PaymentInfo and as its own arguments.
            var user = await ioc.Get<ISessionInfoContainer>().GetSessionInfoAsync();
            var userId = user.User.Id.ToString();
            await ioc.Get<IPaymentService>().SubmitOrderAsync(
                PaymentInfo.CreateForUserWithCreditCard(order.Id, "Mia Lee", "4111111111111111", "123", 2030, 12, "10001", userId, "platform", user.AuthToken, false),
                userId, "platform", user.AuthToken);

            // Assert.Single holds because each test has its own server and a single new user, so
            // the only recent order is the one just paid.
            var recent = Assert.Single(await orders.OrderHistory().GetRecentOrdersAsync());
            Assert.Equal(order.Total, recent.Total);
            // The comparison is strict, so the points must have grown, not merely stayed the same.
            Assert.True(points((await ioc.Get<IRewardsService>().GetRewardsInfo()).AccountBalance) > pointsBefore);
        }

        /// <summary>
        /// Mitenex needs only its application bootstrapper on top of what Start registers.
        /// </summary>
        [Fact]
        public Task Mitenex_SignUpSignInMenuBasketOrder_ShowsOrderAndPoints() =>
            OrderThroughTheAppsServices(Start(new WelneRo.Mitenex.Application.Bootstrappers.ApplicationBootstrapper()), b => b.GetUnbankedPoints());

        /// <summary>
        /// A later pickup time set on a phone in Thai (Buddhist calendar) reaches the backend as the
        /// same time, noon tomorrow at the store, and the basket shows it.
        /// </summary>
        [Fact]
        public async Task Mitenex_LaterPickupTimeOnThaiPhone_IsSetAsChosen()
        {
            // Only the order services are used here, with no sign-in first.
            var ioc = Start(new WelneRo.Mitenex.Application.Bootstrappers.ApplicationBootstrapper());
            var orders = ioc.Get<IOrderService>();
            var order = await orders.Create().CreateOrderAsync(new CreateOrderRequest(101, new DeliveryInfo(DeliveryMode.PickUpStation)));
            // Noon UTC tomorrow. DateTime equality compares ticks only, so the Kind of the value
            // coming back does not affect the final check.
            var wanted = DateTime.UtcNow.Date.AddDays(1).AddHours(12);
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar, whose years run 543 ahead. Any date the
            // service formats with the current culture would therefore carry a different year.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                order = await orders.PickupTime().SetPickupTimeAsync(new WelneRo.Framework.Core.Services.Order.OrderPickupTime.SetPickupTimeRequest(order.Id, TimeMode.Advance, wanted));
            }
            finally
            {
                // Restored in finally, so a failed call cannot leave later tests running under
                // th-TH.
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal(wanted, order.TimeWanted);
        }

        /// <summary>An ASAP request through SetPickupTimeAsync, after a later time was set, leaves the basket with no time wanted.</summary>
        [Fact]
        public async Task Mitenex_AsapPickupTimeRequest_ClearsTheLaterTime()
        {
            var orders = Start(new WelneRo.Mitenex.Application.Bootstrappers.ApplicationBootstrapper()).Get<IOrderService>();
            var order = await orders.Create().CreateOrderAsync(new CreateOrderRequest(101, new DeliveryInfo(DeliveryMode.PickUpStation)));
            // A later time is set first so that the ASAP request has something to clear.
            await orders.PickupTime().SetPickupTimeAsync(new WelneRo.Framework.Core.Services.Order.OrderPickupTime.SetPickupTimeRequest(order.Id, TimeMode.Advance, DateTime.UtcNow.Date.AddDays(1).AddHours(12)));

            // The request for Asap passes no time at all.
            order = await orders.PickupTime().SetPickupTimeAsync(new WelneRo.Framework.Core.Services.Order.OrderPickupTime.SetPickupTimeRequest(order.Id, TimeMode.Asap));

            Assert.Null(order.TimeWanted);
        }

        /// <summary>
        /// BrilaRex reads its points from LoyaltyPoints instead of the unbanked figure.
        /// </summary>
        [Fact]
        public Task BrilaRex_SignUpSignInMenuBasketOrder_ShowsOrderAndPoints() =>
            OrderThroughTheAppsServices(Start(new WelneRo.BrilaRex.Application.Bootstrappers.ApplicationBootstrapper()), b => b.LoyaltyPoints);

        [Fact]
        public async Task ZalnoRel_SignUpSignInMenuBasketOrder_ShowsOrderAndPoints()
        {
            // ZalnoRelDefaults goes first because the infrastructure and application bootstrappers
            // build on the connectivity, preferences, cache and device services it registers.
            var ioc = Start(
                new ZalnoRelDefaults(),
                new WelneRo.ZalnoRel.Infrastructure.Bootstrappers.InfrastructureBootstrapper(),
                new WelneRo.ZalnoRel.Infrastructure.Bootstrappers.PlatformInfrastructureBootstrapper(),
                new WelneRo.ZalnoRel.Application.Bootstrappers.ApplicationBootstrapper());
            var account = ioc.Get<ZalnoRelApp.Authentication.IAuthenticationService>();
            await account.RegisterAsync(new ZalnoRelApp.Authentication.UserRegistrationInfo("zoe@example.com", "Secret1!", "Zoe", "Ng", "5550100", null, true, false, false));
            // As in the shared flow, the registration's session is dropped so that the login
            // creates the one that is used afterwards.
            await account.ClearSessionAsync();
            await account.LoginAsync(new ZalnoRelApp.Authentication.UserLoginCredentials("zoe@example.com", "Secret1!"));
            var loyalty = ioc.Get<ZalnoRelApp.Loyalty.ILoyaltyService>();
            var pointsBefore = (await loyalty.LoadLoyaltyPointsAsync()).LoyaltyPoints;

            // The add-to-order request below names only a product and a quantity. The favourite
            // location 101 and pick-up-window order options are therefore set first.
            var locations = ioc.Get<ZalnoRelApp.Location.IFavoriteLocationService>();
            await locations.SetFavoriteLocationAsync(101);
            await locations.SetOrderOptionsAsync(new WelneRo.ZalnoRel.Application.Domain.OrderOptions.OrderOptionsModel
            {
                HandoffMode = WelneRo.Framework.Ordering.HandoffMode.PickUpWindow, StoreInfo = await locations.GetFavoriteLocationWithDetailsAsync(),
            });
            var menu = await ioc.Get<ZalnoRelApp.Menu.IMenuService>().GetMenuAsync(101);
            // Unlike the shared flow, this takes the first item of any kind, with no Product
            // filter.
            var product = menu.Categories.SelectMany(c => c.Items).First();
            var orders = ioc.Get<ZalnoRelApp.Order.IOrderService>();
            var order = await orders.AddToOrderAsync(new WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models.AddUpdateProduct { ProductId = product.Id, Quantity = 2 });
            var session = await ioc.Get<ISessionInfoContainer>().GetSessionInfoAsync();
            // ZalnoRel's payment info also carries the customer's name, email and phone.
            await orders.SubmitOrderAsync(ZalnoRelApp.Payment.PaymentInfo.CreateForUserWithCreditCard(
                order.Id, "Zoe Ng", "4111111111111111", "123", 2030, 12, "10001", session.User.Id.ToString(), "platform", session.AuthToken, false, "Zoe", "Ng", "zoe@example.com", "5550100"));

            // One recent order is expected, and its total must equal the submitted order's.
            var recent = Assert.Single(await orders.GetRecentOrdersAsync());
            Assert.Equal(order.Total, recent.Total);
            Assert.True((await loyalty.LoadLoyaltyPointsAsync()).LoyaltyPoints > pointsBefore);
        }
    }
}
