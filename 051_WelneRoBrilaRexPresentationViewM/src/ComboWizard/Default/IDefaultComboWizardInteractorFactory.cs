/*
 * Returns the default combo wizard interactor for a ComboWizardMode.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.Default
{
    public interface IDefaultComboWizardInteractorFactory
    {
        IDefaultComboWizardInteractor GetInteractor(ComboWizardMode mode);
    }
}
