/*
 * Command that asynchronously produces a string for the user, with an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public interface IGetUserAsQrCodeCommand
    {
        Task<string> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
