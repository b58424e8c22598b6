/*
 * A modifier ID with its quantity, used in favorite-product requests.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public interface IAddRemoveFavoriteProductModifier
    {
        string ModifierId { get; set; }
        int Quantity { get; set; }
    }
}
