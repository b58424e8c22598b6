/*
 * Four combo wizard modes, numbered 0 to 3; an unset field holds Default.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard
{
    public enum ComboWizardMode
    {
        Default,
        Extended,
        UpdateDefault,
        UpdateExtended,
    }
}
