/*
 * Holds store links: an iOS web link, an Android market scheme link, and the https Play Store form
 * of it.
 */
namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class AppStore
        {
            public const string IosAppStoreUrl = "https://apps.apple.com/us/app/brilarex-deli/id475738160";
            public const string AndroidAppStoreUrl = "market://details?id=com.velvetix.mobile.brilarex";
            public const string AndroidAppStoreHttpsUrl = "https://play.google.com/store/apps/details?id=com.velvetix.mobile.brilarex";
        }
    }
}
