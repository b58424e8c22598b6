// Stand-in for Xamarin.Essentials.Interfaces.IDeviceInfo: only the members the project calls.
namespace Xamarin.Essentials.Interfaces
{
    public interface IDeviceInfo
    {
        DevicePlatform Platform { get; }
    }
}
