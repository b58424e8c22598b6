/*
 * Chooses the product details interactor for a screen mode by resolving it from the IoC container.
 * Both default combo bundle modes share one interactor type, the extended combo bundle mode gets
 * its own, and every other mode falls back to the regular interactor.
 */
using FlexiMvvm.Ioc;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails
{
    /// <inheritdoc />
    public class ProductDetailsInteractorFactory : IProductDetailsInteractorFactory
    {
        private readonly ISimpleIoc _ioc;

        public ProductDetailsInteractorFactory(ISimpleIoc ioc)
        {
            _ioc = ioc;
        }

        /// <inheritdoc />
        public IProductDetailsInteractor GetInteractor(ProductDetailsMode mode)
        {
            switch (mode)
            {
                // Update and add modes share one type because it implements both ApplyProductAsync
                // overloads.
                case ProductDetailsMode.UpdateDefaultComboBundle:
                case ProductDetailsMode.AddToDefaultComboBundle:
                    return _ioc.Get<DefaultComboBundleProductDetailsInteractor>();
                case ProductDetailsMode.ExtendedComboBundle:
                    return _ioc.Get<ExtendedComboBundleProductDetailsInteractor>();
                default:
                    return _ioc.Get<RegularProductDetailsInteractor>();
            }
        }
    }
}
