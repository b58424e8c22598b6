/*
 * Supplies a device identifier. In the Prod environment a GUID is generated once and kept in
 * Xamarin.Essentials Preferences, so later calls return the same value. Every other environment
 * gets a fresh GUID on each call.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Configuration;
using WelneRo.ZalnoRel.Application.DeviceInfo;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Droid.Services.DeviceInfo
{
    public class DeviceInfoService : IDeviceInfoService
    {
        private readonly IEnvironmentConfig _environmentConfig;
        private const string DeviceGuildFiledKey = "DeviceGuid";

        public DeviceInfoService(
            IEnvironmentConfig environmentConfig
            )
        {
            if (environmentConfig is null)
            {
                throw new ArgumentNullException(nameof(environmentConfig));
            }
            _environmentConfig = environmentConfig;
        }

        public Task<string> GetDeviceGuidAsync()
        {
            // The work runs through Task.Run, so preference access happens off the calling thread
            // and callers must await the result.
            return Task.Run(() =>
            {
                string deviceGuid;
                if (_environmentConfig.CurrentEnvironment == CurrentEnvironment.Prod)
                {
                    deviceGuid = Preferences.Get(DeviceGuildFiledKey, string.Empty);
                    // When nothing is stored under the key yet, a new GUID is created and saved
                    // before it is returned, so the first Prod call fixes the identifier for later
                    // calls.
                    if (string.IsNullOrEmpty(deviceGuid))
                    {
                        deviceGuid = Guid.NewGuid().ToString();
                        Preferences.Set(DeviceGuildFiledKey, deviceGuid);
                    }
                }
                else
                {
                    deviceGuid = Guid.NewGuid().ToString();
                }
                return deviceGuid;
            });
        }
    }
}
