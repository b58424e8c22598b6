using FlexiMvvm.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard
{
    /// <summary>
    /// One instance is shared by the wizard host and its mode screens and interactors, so what one
    /// raises the others receive.
    /// </summary>
    public class ComboWizardMediator : IComboWizardMediator
    {
        public Interaction<ComboWizardResultInfo> NavigateBackInteraction { get; } = new Interaction<ComboWizardResultInfo>();

        public Interaction<ComboFlowResultInfo> CompleteFlowInteraction { get; } = new Interaction<ComboFlowResultInfo>();

        public Interaction HandleNavigateBackInteraction { get; } = new Interaction();
    }
}
