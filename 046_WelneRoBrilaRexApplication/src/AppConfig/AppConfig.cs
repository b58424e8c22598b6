/*
 * Implements IAppConfig with three get-only store link properties for iOS and Android.
 */
using WelneRo.Framework.Core.AppConfig;
using WelneRo.BrilaRex.Application.AppConfig;

namespace WelneRo.BrilaRex.Application.AppConfig
{
    public class AppConfig : IAppConfig
    {
        public string IosAppStoreUrl { get; }
        public string AndroidAppStoreUrl { get; }
        public string AndroidAppStoreHttpsUrl { get; }
    }
}
