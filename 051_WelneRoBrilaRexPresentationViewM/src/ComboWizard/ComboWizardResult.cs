using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard
{
    /// <summary>
    /// What the combo wizard hands back when it closes without finishing the whole combo flow.
    /// </summary>
    public class ComboWizardResult : Result
    {
    }
}
