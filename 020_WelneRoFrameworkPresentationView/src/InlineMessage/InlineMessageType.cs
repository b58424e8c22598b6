/*
 * Kind of inline message: informational or error.
 */
namespace WelneRo.Framework.Presentation.Views.InlineMessage
{
    public enum InlineMessageType
    {
        Info,
        Error
    }
}
