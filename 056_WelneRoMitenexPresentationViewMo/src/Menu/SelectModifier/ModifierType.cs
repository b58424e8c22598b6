/*
 * Tells whether a selectable entry is a modifier or a product.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier
{
    public enum ModifierType
    {
        Modifier,
        Product
    }
}
