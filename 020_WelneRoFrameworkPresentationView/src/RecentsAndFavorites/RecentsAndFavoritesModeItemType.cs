/*
 * Lists the two modes the recents and favorites screen switches between.
 */
namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public enum RecentsAndFavoritesModeItemType
    {
        Favorites,

        RecentOrders
    }
}
