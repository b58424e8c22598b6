/*
 * Ways a combo bundle menu item can be shown; None is the zero value, so it is the default.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup
{
    public enum ComboBundleMenuItemDisplayMode
    {
        None,
        Products,
        Sizes,
        Modifiers,
        SizesAndModifiers
    }
}
