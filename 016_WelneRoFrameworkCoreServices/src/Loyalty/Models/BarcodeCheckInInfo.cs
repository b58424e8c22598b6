/*
 * Mutable check-in data: the barcode, an optional restaurant, a manual-entry flag and an optional
 * GPS fix with its accuracy.
 */
namespace WelneRo.Framework.Core.Services.Loyalty.Models
{
    public class BarcodeCheckInInfo
    {
        public string Barcode { get; set; }

        public long? RestaurantId { get; set; }

        public bool Manual { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public int? GpsAccuracy { get; set; }
    }
}
