/*
 * Compact location result: ILocationInfoShort details, a status, a nullable distance and an
 * online-ordering flag.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ILocationShort
    {
        ILocationInfoShort LocationInfo { get; set; }
        string Status { get; set; }
        double? Distance { get; set; }
        bool SupportOnlineOrdering { get; set; }

    }
}
