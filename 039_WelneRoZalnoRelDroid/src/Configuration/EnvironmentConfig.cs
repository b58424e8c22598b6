/*
 * Supplies the fixed production settings the app reads through IEnvironmentConfig: the environment
 * flag, the crash-reporting and analytics switches, and keys, endpoints and pinning settings for
 * each outside service. Most values are set once at construction through property initializers.
 * The App Center and Application Insights objects are instead built on first read and kept in
 * private fields.
 */
using WelneRo.Framework.Configuration;

namespace WelneRo.ZalnoRel.Droid.Configuration
{
    public sealed class EnvironmentConfig : IEnvironmentConfig
    {
        private AppCenterConfig _appCenterConfig;
        private ApplicationInsightsConfig _applicationInsightsConfig;

        public EnvironmentConfig()
        {
            // Only IsUiTest is set here. It is get-only, so false stays fixed for the instance's
            // life.
            IsUiTest = false;
        }

        public CurrentEnvironment CurrentEnvironment { get; } = CurrentEnvironment.Prod;

        public bool IsUiTest { get; }

        public bool EnableCrashReporting { get; } = true;

        public bool EnableAnalytics { get; } = true;

        public AppCenterConfig AppCenterConfig
        {
            get
            {
                // The first read creates the config and caches it in _appCenterConfig. Every later
                // read returns that same object.
                if (_appCenterConfig == null)
                {
                    _appCenterConfig = new AppCenterConfig("YOUR_APP_CENTER_SECRET");
                }

                return _appCenterConfig;
            }
        }

        public ApplicationInsightsConfig ApplicationInsightsConfig
        {
            get
            {
                // This uses the same lazy pattern as App Center: the first read creates the
                // config, and later reads reuse it.
                if (_applicationInsightsConfig == null)
                {
                    _applicationInsightsConfig = new ApplicationInsightsConfig("YOUR_APPLICATION_INSIGHTS_KEY");
                }

                return _applicationInsightsConfig;
            }
        }

        /// <summary>
        /// Unlike the two lazy configs above, this config and those below are created when
        /// EnvironmentConfig itself is constructed.
        /// </summary>
        public KochavaConfig KochavaConfig { get; } = new KochavaConfig("YOUR_KOCHAVA_APP_GUID");

        public BritefenConfig BritefenConfig { get; } = new BritefenConfig(
            key: "YOUR_BRITEFEN_APP_KEY",
            signature: "YOUR_BRITEFEN_APP_SIGNATURE");

        // A backend set for the device (WELNERO_BACKEND_URL) replaces the production address: the guest
        // loyalty client's plain handler does not pass through the device's redirect to it.
        public PlatformConfig PlatformConfig { get; } = new PlatformConfig(
            url: System.Environment.GetEnvironmentVariable("WELNERO_BACKEND_URL") is { Length: > 0 } backendUrl ? backendUrl : "https://api.storefront.example/",
            apiKey: "YOUR_PLATFORM_SUBSCRIPTION_KEY",
            defaultSslPinningConfig: new SslPinningConfig(
                isSslPinningEnabled: false,
                sslCertificateChain: new WelneRo.Framework.Network.Http.SslCertificateChain(string.Empty, string.Empty, string.Empty),
                fallbackSslCertificateChain: new WelneRo.Framework.Network.Http.SslCertificateChain(string.Empty, string.Empty, string.Empty)));
            
        public OloConfig OloConfig { get; } = new OloConfig(
            url: "https://ordering.api.olo.com/v1.1/",
            apiKey: "YOUR_OLO_API_KEY",
            defaultSslPinningConfig: new SslPinningConfig(
                isSslPinningEnabled: false,
                sslCertificateChain: new WelneRo.Framework.Network.Http.SslCertificateChain(string.Empty, string.Empty, string.Empty),
                fallbackSslCertificateChain: new WelneRo.Framework.Network.Http.SslCertificateChain(string.Empty, string.Empty, string.Empty)));

        public GoogleMapsConfig GoogleMapsConfig 
        {
            // Every read throws NotSupportedException, so code on this platform must not ask for
            // the Maps config.
            get => throw new System.NotSupportedException();
        }
        
        /// <summary>
        /// These have no initializer and no setter here, so each keeps its default of null.
        /// </summary>
        public FreedomPayConfig FreedomPayConfig { get; }
        
        public RecaptchaConfig RecaptchaConfig { get; }

        public GatewayMerchantConfig GatewayMerchantConfig { get; }

        public string RecaptchaApiKey { get; }

        /// <summary>
        /// The survey form location is a fixed string with no environment switch, unlike the
        /// backend URL above.
        /// </summary>
        public string CustomerSatisfactionSurveyUrl { get; } =
            "https://resources.digital-cloud-west.medallia.com/direct/form.html?region=digital-cloud-west&websiteId=YOUR_WEBSITE_ID&formId=YOUR_FORM_ID";
    }
}
