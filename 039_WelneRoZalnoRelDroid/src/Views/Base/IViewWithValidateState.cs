/*
 * Declares a view's validation contract: read the success flag and message, set either one
 * separately, or call ClearValidate.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Base
{
    public interface IViewWithValidateState
    {
        bool IsSuccessValidation { get; }

        string ValidateText { get; }

        void SetValidateSuccessState(bool isSuccess);

        void SetValidateMessageText(string? text);

        void ClearValidate();
    }
}
