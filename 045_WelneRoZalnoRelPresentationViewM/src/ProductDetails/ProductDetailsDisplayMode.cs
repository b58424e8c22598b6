/*
 * Lists two product details modes: Add valued 0 and Update valued 1.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    public enum ProductDetailsDisplayMode
    {
        Add,
        Update
    }
}
