/*
 * Sections of the location list: favorites, nearby and search results.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    public enum LocationListGroupType
    {
        Favorites,
        Nearby,
        SearchResults
    }
}
