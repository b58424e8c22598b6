using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.DeviceInfo
{
    /// <summary>
    /// Provide access to the device information.
    /// </summary>
    public interface IDeviceInfoService
    {
        /// <summary>
        /// Gets Device Unique Identifier.
        /// </summary>
        /// <returns>Device unique identifier.</returns>
        Task<string> GetDeviceGuidAsync();
    }
}
