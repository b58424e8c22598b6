/*
 * Sets special instructions from a request and returns the updated Order; no cancellation token is
 * taken.
 */
using WelneRo.Framework.Core.Services.Order.OrderModification;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface ISetOrderSpecialInstructionsCommand
    {
        Task<Models.Order> InvokeAsync(SetSpecialInstructionsRequest request);
    }
}
