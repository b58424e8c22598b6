/*
 * Rectangle search input: the coordinates held as a single string, plus the offline flag, mode
 * filter, user coordinate, unit mode and paging.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ILocationRectangleSearchParams
    {
        string Coordinates { get; set; }
        bool IncludeOfflineLocations { get; set; }
        System.Collections.Generic.IList<string> SupportedDeliveryModes { get; set; }
        string UserCoordinate { get; set; }
        string UnitMode { get; set; }
        int Page { get; set; }
        int PageSize { get; set; }
    }
}
