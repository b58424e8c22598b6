/*
 * Defines six delivery-mode string constants. Being const, their values are compiled into calling
 * assemblies, and string fields still accept any other value.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class DeliveryMode
    {
        public const string PickUp = "pickUp";
        public const string Curbside = "curbside";
        public const string DriveThru = "driveThru";
        public const string Dispatch = "dispatch";
        public const string TableSide = "tableSide";
        public const string Unspecified = "unspecified";
    }
}
