/*
 * Lists three inline message kinds: Info 0, Error 1, Warning 2.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared
{
    public enum InlineMessageType
    {
        Info,
        Error,
        Warning
    }
}
