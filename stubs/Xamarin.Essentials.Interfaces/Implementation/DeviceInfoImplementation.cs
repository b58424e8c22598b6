// Stand-in for Xamarin.Essentials.Implementation.DeviceInfoImplementation: the stand-in device is
// an Android device.
using Xamarin.Essentials.Interfaces;

namespace Xamarin.Essentials.Implementation
{
    public class DeviceInfoImplementation : IDeviceInfo
    {
        public DevicePlatform Platform => DevicePlatform.Android;
    }
}
