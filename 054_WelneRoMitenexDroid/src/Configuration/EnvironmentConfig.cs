/*
 * Holds fixed environment settings for this build as read-only properties behind
 * IEnvironmentConfig. Most values are set in property initializers when the object is built. The
 * App Center and Application Insights settings are instead created on first read and cached in
 * backing fields.
 */
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Network.Http;
using System;

namespace WelneRo.Mitenex.Droid.Configuration
{
	public sealed class EnvironmentConfig : IEnvironmentConfig
	{
		private AppCenterConfig _appCenterConfig;
		private ApplicationInsightsConfig _applicationInsightsConfig;

		/// <summary>
		/// Enum.Parse turns the name into a CurrentEnvironment value, and throws if the enum has no
		/// member with that name.
		/// </summary>
		public CurrentEnvironment CurrentEnvironment { get; } = Enum.Parse<CurrentEnvironment>("Prod");
		public bool EnableCrashReporting { get; } = true;
		public bool EnableAnalytics { get; } = true;
		public KochavaConfig KochavaConfig { get; } = new KochavaConfig("YOUR_KOCHAVA_APP_GUID");
		/// <summary>
		/// The first argument to SslPinningConfig is false here, as it is for the ordering and
		/// payment configs.
		/// </summary>
		public PlatformConfig PlatformConfig { get; } = new PlatformConfig("https://platform.example/", "YOUR_PLATFORM_API_KEY", new SslPinningConfig(false, new SslCertificateChain("", "", ""), new SslCertificateChain("", "", "")));
		public OloConfig OloConfig { get; } = new OloConfig("https://ordering.api.olo.com/v1.1/", "YOUR_OLO_API_KEY", new SslPinningConfig(false, new SslCertificateChain("", "", ""), new SslCertificateChain("", "", "")));

		public EnvironmentConfig()
		{
			// IsUiTest has only a getter, so the constructor is the only place that can set it.
			IsUiTest = false;
		}

		public bool IsUiTest { get; }

		/// <summary>
		/// The first read builds the config and stores it in the field; later reads return that
		/// same instance.
		/// </summary>
		public AppCenterConfig AppCenterConfig =>
			_appCenterConfig ?? (_appCenterConfig = new AppCenterConfig("YOUR_APPCENTER_APP_SECRET"));
		public ApplicationInsightsConfig ApplicationInsightsConfig =>
			_applicationInsightsConfig ?? (_applicationInsightsConfig = new ApplicationInsightsConfig("YOUR_APPLICATION_INSIGHTS_INSTRUMENTATION_KEY"));
		public BritefenConfig BritefenConfig { get; }
		/// <summary>
		/// Reading this property throws NotSupportedException.
		/// </summary>
		public GoogleMapsConfig GoogleMapsConfig => throw new NotSupportedException();
		/// <summary>
		/// BritefenConfig is never assigned and stays null.
		/// </summary>
		public FreedomPayConfig FreedomPayConfig { get; } = new FreedomPayConfig("https://payments.brand.example", "YOUR_PAYMENTS_API_KEY", new SslPinningConfig(false, new SslCertificateChain("", "", ""), new SslCertificateChain("", "", "")));

		public RecaptchaConfig RecaptchaConfig { get; } = new RecaptchaConfig("https://recaptcha.brand.example", "YOUR_RECAPTCHA_API_KEY");

		public GatewayMerchantConfig GatewayMerchantConfig { get; } = new GatewayMerchantConfig("YOUR_GATEWAY_MERCHANT_KEY");

		/// <summary>
		/// A plain string, unlike the other settings, which are wrapped in config objects.
		/// </summary>
		public string CustomerSatisfactionSurveyUrl { get; } = "https://survey.brand.example/form.html";
	}
}
