/*
 * Picks the extended combo wizard interactor for a wizard mode: UpdateExtended resolves the
 * update-bundle interactor from the container, and every other mode resolves the regular one.
 */
using FlexiMvvm.Ioc;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended
{
    public class ExtendedComboWizardInteractorFactory:IExtendedComboWizardInteractorFactory
    {
        private readonly ISimpleIoc _ioc;

        public ExtendedComboWizardInteractorFactory(ISimpleIoc ioc)
        {
            _ioc = ioc;
        }

        public IExtendedComboWizardInteractor GetInteractor(ComboWizardMode mode)
        {
            return mode switch
            {
                ComboWizardMode.UpdateExtended => _ioc.Get<UpdateBundleExtendedComboWizardInteractor>(),
                _ => _ioc.Get<RegularExtendedComboWizardInteractor>()
            };
        }
    }
}
