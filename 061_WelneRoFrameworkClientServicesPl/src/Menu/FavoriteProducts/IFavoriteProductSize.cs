/*
 * Size identifier and display name for a favorite product.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public interface IFavoriteProductSize
    {
        string Id { get; set; }
        string Name { get; set; }
    }
}
