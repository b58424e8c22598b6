namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Widens a search result to a full location: the short record carries no amenities,
    /// description, tags or custom fields, so those stay empty.
    /// </summary>
    public static class LocationShortMapper
    {
        public static Location ToLocation(LocationShort locationShort)
        {
            var info = locationShort.LocationInfo;
            var locationInfo = info == null
                ? null
                : new LocationInfo(
                    info.LocationId,
                    info.ExternalId,
                    info.Name,
                    info.State,
                    info.City,
                    info.Address,
                    info.ZipCode,
                    info.Latitude,
                    info.Longitude,
                    info.Country,
                    info.PhoneNumber,
                    info.UtcOffset,
                    info.WorkingHours,
                    info.SpecialWorkingHours,
                    info.SupportedDeliveryModes);

            return new Location(
                locationInfo,
                null,
                null,
                locationShort.Status,
                locationShort.Distance,
                locationShort.SupportOnlineOrdering,
                null,
                null);
        }
    }
}
