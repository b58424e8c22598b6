using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <summary>
    /// Chooses the product details behaviour for a mode.
    /// </summary>
    public interface IProductDetailsInteractorFactory
    {
        /// <summary>
        /// Creates an interactor for Product Details page
        /// </summary>
        /// <param name="mode">Mode that defines which interactor will be created</param>
        /// <returns>Implementation of <see cref="IProductDetailsInteractor"/></returns>
        IProductDetailsInteractor GetInteractor(ProductDetailsMode mode);
    }
}
