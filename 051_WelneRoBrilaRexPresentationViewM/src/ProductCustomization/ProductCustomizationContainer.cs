/*
 * Holds the current product customization info together with its product as one cacheable unit.
 */
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationContainer
    {
        public CurrentProductInfo CurrentProductInfo { get; set; }
        public Product Product { get; set; }
    }
}
