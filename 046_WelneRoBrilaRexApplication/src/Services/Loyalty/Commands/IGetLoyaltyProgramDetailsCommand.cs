/*
 * Declares a single cancellable command that fetches the loyalty program details.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Application.Services.Loyalty.Commands
{
    public interface IGetLoyaltyProgramDetailsCommand
    {
        Task<LoyaltyProgramDetails> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
