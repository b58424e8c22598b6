/*
 * Carries the picked product id back to the opening screen in the result bundle. The parameterless
 * constructor never writes the id, so reading it afterwards gives the null default passed to
 * GetString.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct
{
    public class SelectProductResult : Result
    {
        public SelectProductResult()
        {
        }

        public SelectProductResult(string selectedProductId)
        {
            SelectedProductId = selectedProductId;
        }

        public string SelectedProductId
        {
            get => Bundle.GetString(null, nameof(SelectedProductId));
            private set => Bundle.SetString(value, nameof(SelectedProductId));
        }
    }
}
