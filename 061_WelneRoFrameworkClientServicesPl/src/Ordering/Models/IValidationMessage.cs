/*
 * A read-only code and message pair, listed inside ICartValidationState.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IValidationMessage
    {
        string Code { get; }
        string Message { get; }
    }
}
