// Stand-in for Xamarin.Essentials.Interfaces.IConnectivity: only the members the project calls.
namespace Xamarin.Essentials.Interfaces
{
    public interface IConnectivity
    {
        NetworkAccess NetworkAccess { get; }
    }
}
