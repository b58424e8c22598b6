/*
 * Builds a platform search-parameter object of the caller's chosen type from framework search
 * parameters. Most values are copied as is; only the delivery modes are translated.
 */
using System.Linq;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class CommonLocationSearchParamsMapper
    {
        public static TCommonLocationSearchParams ToPlatform<TCommonLocationSearchParams>(this CommonLocationSearchParams searchParams)
            where TCommonLocationSearchParams : ICommonLocationSearchParams, new()
        {
            return new TCommonLocationSearchParams
            {
                Search = searchParams.Search,
                IncludeOfflineLocations = searchParams.IncludeOfflineLocations,
                SupportedDeliveryModes = searchParams.SupportedDeliveryModes?.Select(DeliveryModeMapper.ToPlatform).ToList(),
                UserCoordinate = searchParams.UserCoordinate,
                UnitMode = searchParams.UnitMode,
                Page = searchParams.Page,
                PageSize = searchParams.PageSize
            };
        }
    }
}
