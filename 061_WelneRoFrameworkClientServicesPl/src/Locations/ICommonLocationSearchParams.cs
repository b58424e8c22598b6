/*
 * Location search input: a free-text term, an offline-location flag, a delivery-mode filter list,
 * a user coordinate held as a string, a unit mode, and paging.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ICommonLocationSearchParams
    {
        string Search { get; set; }
        bool IncludeOfflineLocations { get; set; }
        System.Collections.Generic.IList<string> SupportedDeliveryModes { get; set; }
        string UserCoordinate { get; set; }
        string UnitMode { get; set; }
        int Page { get; set; }
        int PageSize { get; set; }
    }
}
