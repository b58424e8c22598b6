using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    public interface IProductDetailsInteractorFactory
    {
        /// <summary>
        /// Chooses the interactor by product details mode.
        /// </summary>
        IProductDetailsInteractor GetInteractor(ProductDetailsMode mode);
    }
}
