/*
 * Kinds of result the view-all combo products screen can report.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts
{
    public enum ViewAllComboProductsResultType
    {
        Size,
        Modifier,
        Single
    }
}
