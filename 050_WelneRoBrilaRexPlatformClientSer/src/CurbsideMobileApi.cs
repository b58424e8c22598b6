/*
 * Reads, adds and removes cars through the platform mobile API. Add and remove convert the
 * framework Car to the platform Car model before the call. Every method returns the car collection
 * that the API sends back.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Curbside.Models;
using WelneRo.Framework.Core.Services.Curbside;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    public class CurbsideMobileApi : ICurbsideMobileApi
    {
        private readonly IBrilaRexMobileAPI _mobileApi;

        public CurbsideMobileApi(IPlatformClient platformClient)
        {
            // PlatformService is read once here, and PlatformClient creates it lazily on first
            // access.
            _mobileApi = platformClient.PlatformService;
        }

        public async Task<IEnumerable<ICar>> GetCarsAsync(CancellationToken cancellationToken = default)
        {
            return await _mobileApi.GetCarsAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the API's car collection after the addition, not just the car that was added.
        /// </summary>
        public async Task<IEnumerable<ICar>> AddCarAsync(Car car, CancellationToken cancellationToken = default)
        {
            var carPlatform = CarMapper.ToPlatform<Client.Services.Platform.Models.Car>(car);
            return await _mobileApi.AddCarAsync(carPlatform, cancellationToken).ConfigureAwait(false);
        }

        public async Task<IEnumerable<ICar>> RemoveCarAsync(Car car, CancellationToken cancellationToken = default)
        {
            // Removal uses the same mapping as addition, so the whole mapped car is sent, not only
            // an identifier.
            var carPlatform = CarMapper.ToPlatform<Client.Services.Platform.Models.Car>(car);
            return await _mobileApi.RemoveCarAsync(carPlatform, cancellationToken).ConfigureAwait(false);
        }
    }
}
