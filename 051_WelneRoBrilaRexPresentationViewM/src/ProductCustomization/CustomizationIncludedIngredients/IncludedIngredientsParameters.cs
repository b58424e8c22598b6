/*
 * Carries the request id that IncludedIngredientsViewModel needs, keeping it in the inherited
 * Bundle through GetString and SetString instead of a backing field.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationIncludedIngredients
{
    public class IncludedIngredientsParameters : Parameters
    {
        public IncludedIngredientsParameters(string requestId)
        {
            RequestId = requestId;
        }

        public string RequestId
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }
    }
}
