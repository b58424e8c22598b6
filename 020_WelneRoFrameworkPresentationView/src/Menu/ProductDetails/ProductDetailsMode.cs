/*
 * Modes of the product details screen: Default, Update, and three combo bundle variants.
 */
namespace WelneRo.Framework.Presentation.Views.Menu.ProductDetails
{
    public enum ProductDetailsMode
    {
        Default,
        Update,
        AddToDefaultComboBundle,
        UpdateDefaultComboBundle,
        ExtendedComboBundle
    }
}
