/*
 * Builds a platform check-in object of the caller's chosen type T from a domain
 * BarcodeCheckInInfo, copying each field one to one.
 */
using WelneRo.Framework.Core.Services.Loyalty.Models;

namespace WelneRo.Framework.Client.Services.Platform.Loyalty.Models
{
    public static class BarcodeCheckInInfoMapper
    {
        public static T ToPlatform<T>(this BarcodeCheckInInfo barcodeCheckInInfo) where T : IBarcodeCheckInInfo, new()
        {
            // RestaurantId is written to LocationId; the barcode, manual flag, coordinates and GPS
            // accuracy keep their names.
            return new T
            {
                Barcode = barcodeCheckInInfo.Barcode,
                LocationId = barcodeCheckInInfo.RestaurantId,
                Manual = barcodeCheckInInfo.Manual,
                Latitude = barcodeCheckInInfo.Latitude,
                Longitude = barcodeCheckInInfo.Longitude,
                GpsAccuracy = barcodeCheckInInfo.GpsAccuracy
            };
        }
    }
}
