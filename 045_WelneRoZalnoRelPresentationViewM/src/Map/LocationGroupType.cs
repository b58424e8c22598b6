/*
 * Lists three location groups: Favourites, Nearby and SearchResults, valued 0 to 2.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public enum LocationGroupType
    {
        Favourites,
        Nearby,
        SearchResults
    }
}
