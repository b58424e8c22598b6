using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Infrastructure.PlatformInteractions
{
    /// <summary>
    /// Hands work off to the phone dialer, the map app or the browser.
    /// </summary>
    public interface IPlatformInteractions
    {
        Task MakePhoneCallAsync(string phoneNumber);

        Task OpenMapAsync(double latitude, double longitude);

        /// <summary>
        /// Opens the OS's built in map application and navigates to the provided location
        /// </summary>
        Task OpenMapNavigationAsync(string pointName, double latitude, double longitude, NavigationMode navigationMode);

        /// <summary>
        /// Opens the uri outside the app.
        /// </summary>
        Task OpenUrlAsync(Uri uri);
    }

    /// <summary>
    /// Travel mode passed to the map app; None and Default leave the choice to the platform.
    /// </summary>
    public enum NavigationMode
    {
        None,
        Default,
        Bicycling,
        Driving,
        Transit,
        Walking
    }
}
