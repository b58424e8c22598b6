/*
 * Supplies fixed app store links for iOS and Android through IAppConfig. Android has both a
 * market-scheme link and an https web link. All three properties are get-only and set once in the
 * constructor.
 */
using WelneRo.Framework.Core.AppConfig;

namespace WelneRo.Mitenex.Application.AppConfig
{
    public class AppConfig : IAppConfig
    {
        public AppConfig()
        {
            IosAppStoreUrl = "https://apps.apple.com/us/app/sample-rewards/id1000000000";
            AndroidAppStoreUrl = "market://details?id=com.example.rewards";
            AndroidAppStoreHttpsUrl = "https://play.google.com/store/apps/details?id=com.example.rewards";
        }

        public string IosAppStoreUrl { get; }
        public string AndroidAppStoreUrl { get; }
        public string AndroidAppStoreHttpsUrl { get; }
    }
}
