/*
 * Declares a single read-only Message string.
 */
namespace WelneRo.Framework.Core.Exceptions
{
    public interface IUserFriendlyException
    {
        string Message { get; }
    }
}
