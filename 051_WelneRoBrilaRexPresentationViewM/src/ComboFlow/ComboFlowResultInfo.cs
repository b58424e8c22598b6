/*
 * Pairs a result code with the ComboFlowResult it came with; both values are fixed once the
 * constructor has run.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow
{
    public class ComboFlowResultInfo
    {
        public ComboFlowResultInfo(ResultCode code, ComboFlowResult result)
        {
            Code = code;
            Result = result;
        }

        public ResultCode Code { get; private set; }
        public ComboFlowResult Result { get; private set; }
    }
}
