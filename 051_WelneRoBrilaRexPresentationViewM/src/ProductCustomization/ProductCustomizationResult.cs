/*
 * Exposes a RequestId string kept in the FlexiMvvm navigation result bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization
{
    public class ProductCustomizationResult: Result
    {
        public string RequestId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }
    }
}
