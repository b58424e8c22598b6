/*
 * Mode for the tacos details flow; Default is the zero value.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos
{
    public enum TacosMode
    {
        Default,
        Update
    }
}
