// Stand-in for Xamarin.Essentials.Interfaces.IPreferences: only the members the project calls.
namespace Xamarin.Essentials.Interfaces
{
    public interface IPreferences
    {
        string Get(string key, string defaultValue);

        bool Get(string key, bool defaultValue);

        void Set(string key, string value);

        void Set(string key, bool value);

        void Remove(string key);

        void Remove(string key, string sharedName);
    }
}
