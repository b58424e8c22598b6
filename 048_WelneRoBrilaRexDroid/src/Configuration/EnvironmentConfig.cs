/*
 * Holds the fixed environment settings for the Android build and is registered as the
 * IEnvironmentConfig singleton at startup. Most values are set once at construction. The AppCenter
 * and Application Insights configs are built on first read and then reused, and reading
 * GoogleMapsConfig throws NotSupportedException.
 */
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Network.Http;
using System;

namespace WelneRo.BrilaRex.Droid.Configuration
{
    public sealed class EnvironmentConfig : IEnvironmentConfig
    {
        private AppCenterConfig _appCenterConfig;

        private ApplicationInsightsConfig _applicationInsightsConfig;

        public EnvironmentConfig()
        {
            // IsUiTest has only a getter, so the constructor is the only place it can be set.
            IsUiTest = false;
        }

        /// <summary>
        /// Parsed from a constant at construction, so this always yields Prod, and startup logging
        /// therefore takes its Warning-level Application Insights branch.
        /// </summary>
        public CurrentEnvironment CurrentEnvironment { get; } = Enum.Parse<CurrentEnvironment>("Prod");

        public bool EnableCrashReporting { get; } = true;

        public bool EnableAnalytics { get; } = true;

        public string RecaptchaApiKey { get; } = "YOUR_RECAPTCHA_SITE_KEY";

        public bool IsUiTest { get; }

        /// <summary>
        /// The null-coalescing assignment creates the object on the first read and returns the
        /// cached instance afterwards.
        /// </summary>
        public AppCenterConfig AppCenterConfig => _appCenterConfig ?? (_appCenterConfig = new AppCenterConfig("YOUR_APPCENTER_SECRET"));

        public ApplicationInsightsConfig ApplicationInsightsConfig => _applicationInsightsConfig ?? 
						(_applicationInsightsConfig = new ApplicationInsightsConfig("YOUR_APPLICATION_INSIGHTS_KEY"));

        public KochavaConfig KochavaConfig { get; } = new KochavaConfig("YOUR_KOCHAVA_APP_GUID");

        public GatewayMerchantConfig GatewayMerchantConfig { get; } = new GatewayMerchantConfig("YOUR_GATEWAY_MERCHANT_KEY");

        public PlatformConfig PlatformConfig { get; } = new PlatformConfig("https://fes.restaurant.example/", "YOUR_PLATFORM_API_KEY",
                        new SslPinningConfig(false, new SslCertificateChain("", "", ""), new SslCertificateChain("", "", "")));

        public OloConfig OloConfig { get; } = new OloConfig("https://ordering.api.olo.com/v1.1/", "YOUR_PAYMENTS_API_KEY",
                        new SslPinningConfig(false, new SslCertificateChain("", "", ""), new SslCertificateChain("", "", "")));

        public FreedomPayConfig FreedomPayConfig { get; } = new FreedomPayConfig("https://payments.brand.example", "YOUR_PAYMENTS_API_KEY",
                        new SslPinningConfig(false, new SslCertificateChain("", "", ""), new SslCertificateChain("", "", "")));

        public BritefenConfig BritefenConfig { get; }

        /// <summary>
        /// Any caller that reads this property gets an exception instead of a value.
        /// </summary>
        public GoogleMapsConfig GoogleMapsConfig => throw new NotSupportedException();

        public RecaptchaConfig RecaptchaConfig { get; } = new RecaptchaConfig("https://payments.brand.example", "YOUR_PAYMENTS_API_KEY");

        public string CustomerSatisfactionSurveyUrl { get; } = "https://resources.digital-cloud-west.medallia.com/direct/form.html?region=digital-cloud-west&websiteId=134905&formId=26619";
    }
}
