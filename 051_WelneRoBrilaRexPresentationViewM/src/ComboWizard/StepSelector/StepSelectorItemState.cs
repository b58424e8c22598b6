/*
 * Step selector item states; Active is 0, so an unset field reads Active.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector
{
    public enum StepSelectorItemState
    {
        Active,
        Inactive,
        Completed
    }
}
