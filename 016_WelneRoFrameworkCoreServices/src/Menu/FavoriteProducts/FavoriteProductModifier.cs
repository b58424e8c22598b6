/*
 * Plain data for one modifier picked on a favorite product; only ModifierId feeds
 * FavoriteProduct's equality.
 */
namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class FavoriteProductModifier
    {
        public string ModifierId { get; set; }

        public string GroupName { get; set; }

        public string Name { get; set; }

        public int Quantity { get; set; }
    }
}
