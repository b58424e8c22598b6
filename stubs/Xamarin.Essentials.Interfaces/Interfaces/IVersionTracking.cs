// Stand-in for Xamarin.Essentials.Interfaces.IVersionTracking: only the members the project calls.
namespace Xamarin.Essentials.Interfaces
{
    public interface IVersionTracking
    {
        bool IsFirstLaunchEver { get; }

        bool IsFirstLaunchForCurrentVersion { get; }

        void Track();
    }
}
