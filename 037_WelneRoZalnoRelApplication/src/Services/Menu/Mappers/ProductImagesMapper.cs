/*
 * Copies a product's image and thumbnail URLs from the menu API model into the app's images model.
 */
using WelneRo.ZalnoRel.Application.Domain.Menu;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Menu.Mappers
{
    public static class ProductImagesMapper
    {
        public static ProductImagesModel ToModel(this ProductImages images) =>
            new ProductImagesModel
            {
                ImageUrl = images.ImageUrl,
                ThumbnailUrl = images.ThumbnailUrl
            };
    }
}
