/*
 * Async get, set and clear of ProductCustomizationContainer values addressed by string
 * identifiers; makeCopy defaults to false.
 */
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization
{
    public interface IProductCustomizationMediator
    {
        Task<ProductCustomizationContainer> GetCurrentProductInfoAsync(string identifier, bool makeCopy = false);

        /// <summary>
        /// Unlike SetCurrentProductInfoAsync, this takes no identifier, and it returns a string.
        /// </summary>
        Task<string> SetNewProductInfoAsync(ProductCustomizationContainer currentProductInfo);

        Task SetCurrentProductInfoAsync(string identifier, ProductCustomizationContainer currentProductInfo);

        Task ClearAsync();
    }
}
