/*
 * Declares one compile-time string constant, Name, for code that refers to it.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    public sealed class LocationListTheme
    {
        public const string Name = "LocationList";
    }
}
