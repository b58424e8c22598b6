/*
 * Answers app-state questions from two stores. The preferences store keeps flags and the
 * installation id across restarts, while in-memory fields reset with each instance. The
 * installation id is created on first request and reused afterwards.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Core.Services.ApplicationContext
{
    /// <summary>
    /// Keeps the lasting flags and the installation id in preferences; the current-run flag and the
    /// values set through SetValue live only as long as this instance.
    /// </summary>
    public class ApplicationContextService : IApplicationContextService
    {
        /// <summary>
        /// Preference keys. Renaming any of them leaves earlier stored values unread, so the
        /// getters fall back to their defaults.
        /// </summary>
        private const string IsAssignRemoteConfigTrackedKey = "IsAssignRemoteConfigTrackedKey";
        private const string IsFirstLoginKey = "IsFirstLoginKey";
        private const string IsOnboardingPassedKey = "IsOnboardingPassedKey";
        private const string InstallationIdentifierKey = "InstallationIdentifierKey";

        private readonly IPreferences _preferences;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private bool _isNewFeaturesShownForCurrentRun;

        public ApplicationContextService(IPreferences preferences)
        {
            _preferences = preferences;
        }

        public bool IsAssignRemoteConfigTracked
        {
            get => _preferences.Get(IsAssignRemoteConfigTrackedKey, false);
            set => _preferences.Set(IsAssignRemoteConfigTrackedKey, value);
        }

        /// <summary>
        /// Records that the first login has happened; until then GetIsFirstLogin reports true.
        /// </summary>
        public void SetIsFirstLogin()
        {
            _preferences.Set(IsFirstLoginKey, false);
        }

        public bool GetIsFirstLogin()
        {
            return _preferences.Get(IsFirstLoginKey, true);
        }

        public void SetIsOnboardingPassed(bool isOnboardingPassed)
        {
            _preferences.Set(IsOnboardingPassedKey, isOnboardingPassed);
        }

        public bool GetIsOnboardingPassed(bool defaultValue = false)
        {
            // The caller's default applies only while the key was never written. Once
            // SetIsOnboardingPassed has run, the stored value wins, even when it is false.
            return _preferences.Get(IsOnboardingPassedKey, defaultValue);
        }

        public bool IsNewFeaturesShownForCurrentRun()
        {
            return _isNewFeaturesShownForCurrentRun;
        }

        public void SetNewFeaturesAsShownForCurrentRun(bool shown)
        {
            _isNewFeaturesShownForCurrentRun = shown;
        }

        public string GetOrGenerateInstallationIdentifier()
        {
            var identifier = _preferences.Get(InstallationIdentifierKey, (string)null);
            // An empty stored string counts as missing and is replaced, so a returned id is never
            // empty.
            if (string.IsNullOrEmpty(identifier))
            {
                identifier = Guid.NewGuid().ToString();
                _preferences.Set(InstallationIdentifierKey, identifier);
            }

            return identifier;
        }

        public void SetValue<TValue>(string key, TValue value)
        {
            // Indexer assignment overwrites an existing key instead of throwing as Add would. A
            // null value is stored too.
            _values[key] = value;
        }

        public TValue GetValue<TValue>(string key, TValue defaultValue = default)
        {
            // Falls back to the default when the key is missing or the stored value is not a
            // TValue, and a stored null fails the is test as well. Example: SetValue("n", 5) then
            // GetValue<string>("n", "x") returns "x".
            return _values.TryGetValue(key, out var value) && value is TValue typedValue ? typedValue : defaultValue;
        }
    }
}
