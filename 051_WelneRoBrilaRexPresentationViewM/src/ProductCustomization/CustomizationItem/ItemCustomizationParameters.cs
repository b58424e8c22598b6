/*
 * Bundles an optional id, an optional extra text and a customization action kind into one mutable
 * parameter object.
 */
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem
{
    public class ItemCustomizationParameters
    {
        public string? Id { get; set; }
        public string? AdditionalInfo { get; set; }
        public CustomizationActionKind Action { get; set; }
    }
}
