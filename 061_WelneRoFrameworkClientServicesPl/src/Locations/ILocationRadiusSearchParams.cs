/*
 * Radius search input: a center coordinate held as a string and a non-nullable long radius, plus
 * the offline flag, mode filter, user coordinate, unit mode and paging.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ILocationRadiusSearchParams
    {
        string CenterCoordinate { get; set; }
        long Radius { get; set; }
        bool IncludeOfflineLocations { get; set; }
        System.Collections.Generic.IList<string> SupportedDeliveryModes { get; set; }
        string UserCoordinate { get; set; }
        string UnitMode { get; set; }
        int Page { get; set; }
        int PageSize { get; set; }
    }
}
