using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.DeviceInfo
{
    /// <summary>
    /// Provides access to device unique identifier.
    /// Identifier stored in device's secure storage.
    /// </summary>
    public interface IDeviceGuidContainer
    {
        /// <summary>
        /// Save device Guid to secure storage.
        /// </summary>
        /// <param name="deviceGuid">device Guid.</param>
        /// <returns>Task.</returns>
        Task SetAsync(string deviceGuid);

        /// <summary>
        /// Gets device guid from secure storage.
        /// </summary>
        /// <returns>Task.</returns>
        Task<string> GetAsync();
    }
}
