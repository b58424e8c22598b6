/*
 * Tracks whether the first login has happened, using one boolean in device preferences that stays
 * true until PassFirstLogin stores false.
 */
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.ApplicationContext
{
    public class ApplicationContextService : IApplicationContextService
    {
        private const string IsFirstLoginKey = "IsFirstLoginKey";
        private readonly IPreferences _preferences;

        public ApplicationContextService(IPreferences preferences)
        {
            _preferences = preferences;
        }

        public void PassFirstLogin()
        {
            _preferences.Set(IsFirstLoginKey, false);
        }

        public bool GetFirstLogin()
        {
            // Defaulting to true means a device with no stored key counts as a first login.
            return _preferences.Get(IsFirstLoginKey, true);
        }
    }
}
