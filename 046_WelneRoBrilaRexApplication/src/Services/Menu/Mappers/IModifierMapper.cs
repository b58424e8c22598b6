/*
 * Builds the customization info for a product at its chosen size.
 */
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Application.Services.Menu.Mappers
{
    public interface IModifierMapper
    {
        CurrentProductCustomizationInfo CreateProductCustomizationInfo(Product product, ProductSize selectedSize);
    }
}
