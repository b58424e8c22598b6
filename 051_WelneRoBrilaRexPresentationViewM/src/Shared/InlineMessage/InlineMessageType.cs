/*
 * Inline message kinds; Info is 0, the value of an unset field.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.InlineMessage
{
    public enum InlineMessageType
    {
        Info,
        Error
    }
}
