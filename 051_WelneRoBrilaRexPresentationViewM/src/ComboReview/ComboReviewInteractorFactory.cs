/*
 * Chooses the combo-review interactor for a review mode. Both bundle-update modes resolve
 * UpdateBundleComboReviewInteractor from the container, and any other mode value falls back to
 * RegularComboReviewInteractor.
 */
using FlexiMvvm.Ioc;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboReview
{
    public class ComboReviewInteractorFactory : IComboReviewInteractorFactory
    {
        private readonly ISimpleIoc _ioc;

        public ComboReviewInteractorFactory(ISimpleIoc ioc)
        {
            _ioc = ioc;
        }

        public IComboReviewInteractor GetInteractor(ComboReviewMode mode)
        {
            switch (mode)
            {
                case ComboReviewMode.UpdateDefaultBundle:
                case ComboReviewMode.UpdateExtendedBundle:
                    return _ioc.Get<UpdateBundleComboReviewInteractor>();
                default:
                    return _ioc.Get<RegularComboReviewInteractor>();
            }
        }
    }
}
