/*
 * Forwards curbside car calls from the framework interface to the generated mobile API held by the
 * platform client. Add and remove first map the framework Car to the platform Car model. Every
 * method returns the car collection that the API hands back, unchanged.
 */
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Curbside.Models;
using WelneRo.Framework.Core.Services.Curbside;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Platform.Client.Services.Extensions.Platform
{
    using Models = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

    public class CurbsideMobileApi : ICurbsideMobileApi
    {
        private readonly IMitenexMobileAPI _mobileApi;

        public CurbsideMobileApi(IPlatformClient platformClient)
        {
            // With PlatformClient, PlatformService is built on first read and then reused, so this
            // object keeps that same API instance for its whole life.
            _mobileApi = platformClient.PlatformService;
        }
        public async Task<IEnumerable<ICar>> GetCarsAsync(CancellationToken cancellationToken = default)
        {
            return await _mobileApi.GetCarsAsync(cancellationToken).ConfigureAwait(false);
        }

        public async Task<IEnumerable<ICar>> AddCarAsync(WelneRo.Framework.Core.Services.Curbside.Car car, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.AddCarAsync(CarMapper.ToPlatform<Models.Car>(car), cancellationToken).ConfigureAwait(false);
        }

        public async Task<IEnumerable<ICar>> RemoveCarAsync(WelneRo.Framework.Core.Services.Curbside.Car car, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.RemoveCarAsync(CarMapper.ToPlatform<Models.Car>(car), cancellationToken).ConfigureAwait(false);
        }
    }
}
