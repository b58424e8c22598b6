/*
 * Picks the interactor that backs the default combo wizard for a given mode and resolves it from
 * the IoC container, so callers get the interactor through this interface rather than a concrete
 * class.
 */
using FlexiMvvm.Ioc;
using JetBrains.Annotations;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default
{
    [UsedImplicitly]
    public class DefaultComboWizardInteractorFactory : IDefaultComboWizardInteractorFactory
    {
        private readonly ISimpleIoc _ioc;

        public DefaultComboWizardInteractorFactory(ISimpleIoc ioc)
        {
            _ioc = ioc;
        }

        public IDefaultComboWizardInteractor GetInteractor(ComboWizardMode mode)
        {
            // Only UpdateDefault gets the update-bundle interactor. Every other mode, including
            // Default, falls through to the regular interactor.
            if (mode == ComboWizardMode.UpdateDefault)
            {
                return _ioc.Get<UpdateBundleDefaultComboWizardInteractor>();
            }

            return _ioc.Get<RegularDefaultComboWizardInteractor>();
        }
    }
}
