/*
 * Holds compile-time configuration for two back-end services: a base URL, an API key, a
 * certificate pinning switch and six certificate public keys for each service. It also holds keys
 * for analytics and crash-reporting services, flags that turn those features on, a survey URL and
 * the name of the current environment.
 */
namespace WelneRo.ZalnoRel.Droid.Helpers
{
    /// <summary>
    /// As const members, these values are built into the code that uses them, so any change needs a
    /// rebuild.
    /// </summary>
    internal static class Secrets
    {
        internal const string PLATFORM_FALLBACK_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string PLATFORM_FALLBACK_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const bool ENABLE_ANALYTICS = true;
        internal const string OLO_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string OLO_FALLBACK_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string OLO_FALLBACK_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string BRITEFEN_SIGNATURE = "YOUR_BRITEFEN_SIGNATURE";
        internal const string PLATFORM_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
        /// <summary>
        /// The pinning flag is false, so this service's certificate key constants come as a set of
        /// six: root, intermediate, leaf and a fallback of each.
        /// </summary>
        internal const bool OLO_SSL_PINNING_ENABLED = false;
        internal const string OLO_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string PLATFORM_API_KEY = "YOUR_PLATFORM_API_KEY";
        internal const string BRITEFEN_KEY = "YOUR_BRITEFEN_KEY";
        internal const string KOCHAVA_KEY = "YOUR_KOCHAVA_KEY";
        internal const string APPLICATION_INSIGHTS_INSTRUMENTATION_KEY = "YOUR_APPLICATION_INSIGHTS_INSTRUMENTATION_KEY";
        internal const string CUSTOMER_SATISFACTION_SURVEY_URL = "https://resources.digital-cloud-west.medallia.com/direct/form.html?region=digital-cloud-west&websiteId=YOUR_WEBSITE_ID&formId=YOUR_FORM_ID";
        internal const string OLO_LEAF_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string PLATFORM_URL = "https://platform.example/";
        /// <summary>
        /// A plain string naming the environment; nothing here checks it against a fixed set of
        /// values.
        /// </summary>
        internal const string CURRENT_ENVIRONMENT = "Prod";
        internal const string OLO_FALLBACK_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string PLATFORM_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string APP_CENTER_SECRET = "YOUR_APP_CENTER_SECRET";
        internal const string OLO_API_KEY = "YOUR_OLO_API_KEY";
        /// <summary>
        /// Like the other service's switch, this is a const bool set to false.
        /// </summary>
        internal const bool PLATFORM_SSL_PINNING_ENABLED = false;
        internal const string PLATFORM_ROOT_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const string PLATFORM_FALLBACK_INTERMEDIATE_SSL_CERTIFICATE_PUBLIC_KEY = "";
        internal const bool ENABLE_CRASH_REPORTING = true;
        internal const string OLO_URL = "https://ordering.api.olo.com/v1.1/";
    }
}
