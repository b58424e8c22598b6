using Xamarin.Essentials.Implementation;

namespace WelneRo.Framework.Infrastructure.Preferences
{
    /// <summary>
    /// Preferences adapter: the app's preferences, kept as the stand-in preferences implementation
    /// keeps them.
    /// </summary>
    public class PreferencesAdapter : PreferencesImplementation
    {
    }
}
