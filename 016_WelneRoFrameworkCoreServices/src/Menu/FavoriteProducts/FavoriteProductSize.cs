/*
 * Size chosen for a favorite product; only Id feeds FavoriteProduct's equality.
 */
namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class FavoriteProductSize
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}
