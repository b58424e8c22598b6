/*
 * A full location record: ILocationInfo details and ILocationAmenities flags, plus status, a
 * nullable distance, an online-ordering flag, tags and custom fields. ILocationShort holds a
 * reduced form.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ILocation
    {
        ILocationInfo LocationInfo { get; set; }
        ILocationAmenities LocationAmenities { get; set; }
        string Description { get; set; }
        string Status { get; set; }
        double? Distance { get; set; }
        bool SupportOnlineOrdering { get; set; }
        System.Collections.Generic.IList<string> Tags { get; set; }
        System.Collections.Generic.IList<ICustomField> CustomFields { get; set; }

    }
}
