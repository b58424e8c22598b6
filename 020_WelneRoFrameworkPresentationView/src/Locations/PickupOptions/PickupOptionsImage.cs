/*
 * String keys for pickup option images. Each constant's value equals its own name, so
 * CurbsideOptionImage holds "CurbsideOptionImage".
 */
namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions
{
    public static class PickupOptionsImage
    {
        public const string CurbsideOptionImage = "CurbsideOptionImage";
        public const string PickupWindowOptionImage = "PickupWindowOptionImage";
        public const string PickupStationOptionImage = "PickupStationOptionImage";
    }
}
