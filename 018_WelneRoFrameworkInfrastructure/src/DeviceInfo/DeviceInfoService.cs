/*
 * Returns a device identifier string, computed on a thread-pool task. Outside production every
 * call returns a fresh random GUID. In production the GUID is read from Xamarin.Essentials
 * preferences, and only when none is stored is a new one created and saved for later calls.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Configuration;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Infrastructure.DeviceInfo
{
    /// <summary>
    /// Device info service.
    /// </summary>
    public class DeviceInfoService : IDeviceInfoService
    {
        private const string DeviceGuidKey = "DeviceGuid";

        private readonly IEnvironmentConfig _environmentConfig;
        /// <summary>
        /// The preferences implementation is created directly here rather than passed in, so every
        /// instance reads and writes the same platform preference store.
        /// </summary>
        private readonly IPreferences _preferences = new PreferencesImplementation();

        public DeviceInfoService(IEnvironmentConfig environmentConfig)
        {
            _environmentConfig = environmentConfig ?? throw new ArgumentNullException(nameof(environmentConfig));
        }

        /// <inheritdoc />
        public Task<string> GetDeviceGuidAsync()
        {
            return Task.Run(() =>
            {
                // Production keeps one identifier across launches; other environments get a new
                // one on every call.
                if (_environmentConfig.CurrentEnvironment != CurrentEnvironment.Prod)
                {
                    return Guid.NewGuid().ToString();
                }

                // A missing key returns the empty default passed here, which the check below
                // treats as "no identifier yet".
                var deviceGuid = _preferences.Get(DeviceGuidKey, string.Empty);
                if (string.IsNullOrEmpty(deviceGuid))
                {
                    deviceGuid = Guid.NewGuid().ToString();
                    // The new GUID is saved before it is returned, so later calls in production
                    // get the same value back.
                    _preferences.Set(DeviceGuidKey, deviceGuid);
                }

                return deviceGuid;
            });
        }
    }
}
