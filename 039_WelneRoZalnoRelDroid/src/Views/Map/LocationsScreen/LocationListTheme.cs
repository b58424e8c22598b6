/*
 * Holds the theme name that LocationsFragment asks for through its Theme attribute.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Map.LocationsScreen
{
    public sealed class LocationListTheme
    {
        public const string Name = "LocationList";
    }
}
