// Stand-in for Xamarin.Essentials.Interfaces.IAppInfo: only the members the project calls.
namespace Xamarin.Essentials.Interfaces
{
    public interface IAppInfo
    {
        string BuildString { get; }
    }
}
