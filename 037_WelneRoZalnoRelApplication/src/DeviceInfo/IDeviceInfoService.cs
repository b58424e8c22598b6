/*
 * Supplies a device identifier as a string, obtained asynchronously.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.DeviceInfo
{
    public interface IDeviceInfoService
    {
        Task<string> GetDeviceGuidAsync();
    }
}
