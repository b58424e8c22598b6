/*
 * Converts platform up-sell data into framework objects on three levels. There is a collection of
 * groups, each group holds a title and items, and each item carries a product id, name, cost,
 * calories and images.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class UpSellMapper
    {
        public static UpSellGroups ToFramework(this IUpSellGroups model)
        {
            var upSell = new UpSellGroups
            {
                Groups = model.Groups?.Select(x => x.ToFramework()).ToList()!
            };

            return upSell;
        }

        public static UpSellGroup ToFramework(this IUpSellGroup model)
        {
            var group = new UpSellGroup
            {
                Title = model.Title,
                Items = model.Items?.Select(x => x.ToFramework()).ToList()!
            };

            return group;
        }

        public static UpSellGroupItem ToFramework(this IUpSellGroupItem model)
        {
            var orderProduct = new UpSellGroupItem
            {
                ProductId = model.ProductId,
                Name = model.Name,
                Cost = model.Cost,
                Calories = model.Calories,
                Images = model?.Images.ToFramework()
            };

            return orderProduct;
        }
    }
}
