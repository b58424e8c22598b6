/*
 * Two-state flag for a group; Collapsed is the zero value and the default.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails
{
    public enum GroupVisibility
    {
        Collapsed,
        Expanded
    }
}
