/*
 * Returns the extended combo wizard interactor for a ComboWizardMode.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Extended
{
    public interface IExtendedComboWizardInteractorFactory
    {
        IExtendedComboWizardInteractor GetInteractor(ComboWizardMode mode);
    }
}
