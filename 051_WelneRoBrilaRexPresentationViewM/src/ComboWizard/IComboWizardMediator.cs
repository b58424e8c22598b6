/*
 * Three get-only combo wizard interactions: two typed by wizard or flow result info, and one
 * untyped.
 */
using FlexiMvvm.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard
{
    public interface IComboWizardMediator
    {
        Interaction<ComboWizardResultInfo> NavigateBackInteraction { get; }
        
        Interaction<ComboFlowResultInfo> CompleteFlowInteraction { get; }

        Interaction HandleNavigateBackInteraction { get; }
    }
}
