/*
 * Hands phone calls, map display, map navigation and web links over to the device's own apps
 * through Xamarin.Essentials, each behind a task-returning method.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace WelneRo.Framework.Infrastructure.PlatformInteractrions
{
    /// <summary>
    /// Platform interactions adapter.
    /// </summary>
    public class PlatformInteractions : IPlatformInteractions
    {
        /// <inheritdoc />
        public Task MakePhoneCallAsync(string phoneNumber)
        {
            // The dialer call is synchronous, so any exception it throws reaches the caller
            // directly rather than through the returned task.
            PhoneDialer.Open(phoneNumber);
            // The returned task is already complete, so awaiting it does not wait for the call to
            // happen.
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task OpenMapAsync(double latitude, double longitude)
        {
            return Map.OpenAsync(latitude, longitude);
        }

        /// <inheritdoc />
        public Task OpenMapNavigationAsync(string pointName, double latitude, double longitude, NavigationMode navigationMode)
        {
            // Both enums carry the same values, so the mode is passed through as is.
            var options = new MapLaunchOptions
            {
                Name = pointName,
                NavigationMode = (Xamarin.Essentials.NavigationMode)navigationMode,
            };

            // The point's name goes on the map as the label for the destination.
            return Map.OpenAsync(latitude, longitude, options);
        }

        /// <inheritdoc />
        public Task OpenUrlAsync(Uri uri)
        {
            return Launcher.OpenAsync(uri);
        }
    }
}
