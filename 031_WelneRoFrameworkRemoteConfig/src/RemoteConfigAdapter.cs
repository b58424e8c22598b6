/*
 * Adapts the Firebase Remote Config singleton to the IRemoteConfig interface, so every member
 * reads from or writes to FirebaseRemoteConfig.Instance rather than holding its own state.
 * Defaults are converted from .NET values into Java objects before being handed to Firebase.
 * Fetched values only take effect after ActivateAsync, while the getters check their key before
 * reading, and GetOptionalStringValue reports defaulted keys as null instead of a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firebase.RemoteConfig;
using Java.Lang;
using Boolean = Java.Lang.Boolean;

namespace WelneRo.Framework.RemoteConfig
{
    internal sealed class RemoteConfigAdapter : IRemoteConfig
    {
        public void SetDefaults(IReadOnlyDictionary<string, object> defaults)
        {
            if (defaults == null)
            {
                throw new ArgumentNullException(nameof(defaults));
            }

            // Every value is converted before SetDefaults is called, so one value of an
            // unsupported type throws and no defaults are applied.
            var javaDefaults = new Dictionary<string, Java.Lang.Object>(defaults
                .Select(keyValuePair => new KeyValuePair<string, Java.Lang.Object>(keyValuePair.Key,
                    ConvertToJavaObject(keyValuePair.Value))));

            FirebaseRemoteConfig.Instance.SetDefaults(javaDefaults);
        }

        public async Task FetchAsync(long expirationDurationInSeconds)
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            await FirebaseRemoteConfig.Instance.FetchAsync(expirationDurationInSeconds).ConfigureAwait(false);
        }

        public Task<bool> ActivateAsync()
        {
            // Activation runs synchronously, and the result is returned as an already completed
            // task.
            var activated = FirebaseRemoteConfig.Instance.ActivateFetched();
            return Task.FromResult(activated);
        }

        public bool GetBoolValue(string key)
        {
            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            // Null was already rejected above, so only the empty string reaches this check.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));
            }

            return FirebaseRemoteConfig.Instance.GetBoolean(key);
        }

        public long GetLongValue(string key)
        {
            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));
            }

            return FirebaseRemoteConfig.Instance.GetLong(key);
        }

        public string GetStringValue(string key)
        {
            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));
            }

            return FirebaseRemoteConfig.Instance.GetString(key);
        }

        public string? GetOptionalStringValue(string key)
        {
            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(key));
            }

            var value = FirebaseRemoteConfig.Instance.GetValue(key);

            const int staticValueSource = 0;
            // A value whose Source equals this constant is treated as not set remotely.
            var returnsDefaultValue = value.Source == staticValueSource;
            if (returnsDefaultValue)
            {
                // According to the official documentation,
                // this method never returns null, it returns either an empty value or a statically defined default value.
                // However, we would like to overcome this limitation,
                // for example, for Annotations to be able to work with default Firebase configurations.
                return null;
            }

            return value.AsString();
        }

        /// <summary>
        /// Only bool, long and string are accepted, matching the getter types. A boxed int such as
        /// 5 is not a long and falls to the default branch, and null gives an empty type name in
        /// the message.
        /// </summary>
        private Java.Lang.Object ConvertToJavaObject(object value)
        {
            switch (value)
            {
                case bool valueBool:
                    return new Boolean(valueBool);

                case long valueLong:
                    return new Long(valueLong);

                case string valueString:
                    return new Java.Lang.String(valueString);

                default:
                {
                    var valueTypeMessage = value?.GetType().Name;
                    throw new ArgumentException("Unable to convert value of '" +
                                                valueTypeMessage +
                                                "' type to the appropriate Java type.");
                }
            }
        }
    }
}
