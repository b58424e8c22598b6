// Stand-in for Xamarin.Essentials.Implementation.AppInfoImplementation: reports the fixed build of
// the app as installed on the stand-in device.
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class AppInfoImplementation : IAppInfo
    {
        internal const string Build = "1";

        public string BuildString => Build;
    }
}
