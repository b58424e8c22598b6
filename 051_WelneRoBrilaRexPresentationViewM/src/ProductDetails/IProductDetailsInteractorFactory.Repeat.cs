using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    public interface IProductDetailsInteractorFactory
    {
        /// <summary>
        /// Chooses the interactor by product details mode, even though the parameter is named
        /// orderType.
        /// </summary>
        IProductDetailsInteractor GetInteractor(ProductDetailsMode orderType);
    }
}
