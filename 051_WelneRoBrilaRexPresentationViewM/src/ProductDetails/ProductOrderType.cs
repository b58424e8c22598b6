/*
 * Order modes carried by ProductDetailsParameters; Default, value zero, is its fallback.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    public enum ProductOrderType
    {
        Default = 0,
        AddToDefaultComboBundle = 1,
        UpdateDefaultComboBundle = 2,
        ExtendedComboBundle = 3,
        UpdateProduct = 4
    }
}
