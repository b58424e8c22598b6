using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.PlatformInteractrions
{
    /// <summary>
    /// Provides ability to interact with platform.
    /// </summary>
    public interface IPlatformInteractions
    {
        /// <summary>
        /// Make phone call call using system input.
        /// </summary>
        /// <param name="phoneNumber">Phone number.</param>
        /// <returns>Task.</returns>
        Task MakePhoneCallAsync(string phoneNumber);

        /// <summary>
        /// Opens map in maps application.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <returns>Task.</returns>
        Task OpenMapAsync(double latitude, double longitude);

        /// <summary>
        /// Open system maps application.
        /// </summary>
        /// <param name="pointName">Marker name.</param>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <param name="navigationMode">Navigation mode.</param>
        /// <returns>Task.</returns>
        Task OpenMapNavigationAsync(
            string pointName,
            double latitude,
            double longitude,
            NavigationMode navigationMode);

        /// <summary>
        /// Open url in browser.
        /// </summary>
        /// <param name="uri">url to be opened.</param>
        /// <returns>Task.</returns>
        Task OpenUrlAsync(Uri uri);
    }
}
