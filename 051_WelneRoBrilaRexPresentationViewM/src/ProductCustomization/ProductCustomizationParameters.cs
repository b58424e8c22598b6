/*
 * Exposes a RequestId string kept in the FlexiMvvm navigation parameters bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationParameters : Parameters
    {
        public string RequestId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }
    }
}
