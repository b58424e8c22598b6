/*
 * A favorite's modifier with its ID, group name, display name and quantity.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public interface IFavoriteProductModifier
    {
        string ModifierId { get; set; }
        string GroupName { get; set; }
        string Name { get; set; }
        int Quantity { get; set; }
    }
}
