/*
 * Maps a platform product size to the core ProductSize, returning null for a null source and
 * converting availability and images through their mappers.
 */
using WelneRo.Framework.Client.Services.Platform.Menu;

namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public static class ProductSizeMapper
    {
        public static Core.Services.Menu.ProductSize ToFramework(this IProductSize productSize)
        {
            if (productSize == null)
            {
                return null;
            }

            // IsDefault is stored as DefaultProperty; id, name, calories, cost and volume are
            // copied as they are.
            return new Core.Services.Menu.ProductSize
                       {
                           Id = productSize.Id,
                           Name = productSize.Name,
                           Availability = productSize.Availability.ToFramework(),
                           Calories = productSize.Calories,
                           Cost = productSize.Cost,
                           DefaultProperty = productSize.IsDefault,
                           Images = productSize.Images.ToFramework(),
                           Volume = productSize.Volume
                       };
        }
    }
}
