/*
 * Implements IPlatformInteractions with Xamarin.Essentials: placing a phone call, opening a map at
 * a point or with navigation, and opening a URL in the external browser.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Infrastructure.PlatformInteractions
{
    public class PlatformInteractions : IPlatformInteractions
    {
        /// <summary>
        /// Runs synchronously. An unsupported dialer surfaces as NotSupportedException, while any
        /// other exception from PhoneDialer passes through unchanged.
        /// </summary>
        public Task MakePhoneCallAsync(string phoneNumber)
        {
            try
            {
                PhoneDialer.Open(phoneNumber);
            }
            catch (FeatureNotSupportedException)
            {
                throw new NotSupportedException("Phone Dialer is not supported on this device.");
            }
            return Task.CompletedTask;
        }

        public async Task OpenMapAsync(double latitude, double longitude)
        {
            await Map.OpenAsync(latitude, longitude);
        }

        public async Task OpenMapNavigationAsync(string pointName, double latitude, double longitude, NavigationMode navigationMode)
        {

            // The app's NavigationMode is converted by numeric value, so each of its members must
            // have the same number as the matching Xamarin.Essentials member.
            await Map.OpenAsync(new Location(latitude, longitude), new MapLaunchOptions
            {
                NavigationMode = (global::Xamarin.Essentials.NavigationMode)navigationMode,
                Name = pointName
            });
        }

        public async Task OpenUrlAsync(Uri uri)
        {
            await Browser.OpenAsync(uri, BrowserLaunchMode.External);
        }

    }
}
