using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard
{
    /// <summary>
    /// Pairs a result code with the wizard result so both can be passed as one value.
    /// </summary>
    public class ComboWizardResultInfo
    {
        public ComboWizardResultInfo(ResultCode code, ComboWizardResult result)
        {
            Code = code;
            Result = result;
        }

        public ResultCode Code { get; private set; }
        public ComboWizardResult Result { get; private set; }
    }
}
