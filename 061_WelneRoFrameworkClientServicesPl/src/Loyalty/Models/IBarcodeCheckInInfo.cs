/*
 * Barcode check-in input with a manual flag. The location ID, coordinates and GPS accuracy are
 * nullable, so each may be omitted.
 */
namespace WelneRo.Framework.Client.Services.Platform.Loyalty.Models
{
    public interface IBarcodeCheckInInfo
    {
        string Barcode { get; set; }
        long? LocationId { get; set; }
        bool Manual { get; set; }
        double? Latitude { get; set; }
        double? Longitude { get; set; }
        int? GpsAccuracy { get; set; }
    }
}
