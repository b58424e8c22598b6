/*
 * Command that asks the user service to reset the signed-in user's password, passing the caller's
 * cancellation token straight through and completing when that call completes.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public class ResetPasswordCommand : IResetPasswordCommand
    {
        private readonly IUserService _userService;

        public ResetPasswordCommand(IUserService userService)
        {
            _userService = userService;
        }

        public async Task InvokeAsync(CancellationToken token = default)
        {
            await _userService.ResetPasswordAsync(token).ConfigureAwait(false);
        }
    }
}
