/*
 * Holds compile-time settings for two services, grouped by the PLATFORM_ and OLO_ prefixes: base
 * URLs, API keys, SSL pinning switches with root, intermediate and leaf public keys plus fallback
 * variants, and switches for analytics and crash reporting.
 */
namespace WelneRo.Mitenex.Droid.Helpers
{
#pragma warning disable
	internal static class Secrets
	{
		internal const string PLATFORM_FALLBACK_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string PLATFORM_FALLBACK_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
		/// <summary>
		/// As const values, these are fixed when the code is compiled, so changing one needs a
		/// rebuild.
		/// </summary>
		internal const bool ENABLE_ANALYTICS = true;
		internal const string OLO_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string OLO_FALLBACK_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string OLO_FALLBACK_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
		/// <summary>
		/// Code that branches on a const bool is resolved at compile time, and the branch not taken
		/// becomes unreachable.
		/// </summary>
		internal const bool OLO_SSL_PINNING_ENABLED = false;
		internal const string OLO_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string PLATFORM_API_KEY = "YOUR_PLATFORM_API_KEY";
		internal const string KOCHAVA_KEY = "YOUR_KOCHAVA_KEY";
		internal const string APPLICATION_INSIGHTS_INSTRUMENTATION_KEY = "YOUR_APPLICATION_INSIGHTS_INSTRUMENTATION_KEY";
		internal const string OLO_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string PLATFORM_URL = "https://platform.example/";
		internal const string CURRENT_ENVIRONMENT = "Prod";
		internal const string OLO_FALLBACK_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string PLATFORM_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string APP_CENTER_SECRET = "YOUR_APP_CENTER_SECRET";
		/// <summary>
		/// The PLATFORM_ pinning switch is kept separately from the OLO_ one, so each service can
		/// be set on its own.
		/// </summary>
		internal const bool PLATFORM_SSL_PINNING_ENABLED = false;
		internal const string PLATFORM_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string OLO_API_KEY = "YOUR_OLO_API_KEY";
		internal const string PLATFORM_FALLBACK_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const bool ENABLE_CRASH_REPORTING = true;
		internal const string PLATFORM_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
		internal const string OLO_URL = "https://ordering.api.olo.com/v1.1/";
	}
#pragma warning restore
}
