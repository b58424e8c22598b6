using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Transfers the current order taken from ordering state, so no order identity needs to be
    /// supplied.
    /// </summary>
    public interface ICurrentOrderTransferCommand
    {
        /// <summary>
        /// Starts to transfer an order. This command finds current order in ordering state and transfers it to destination.
        /// Also, this command clears ordering state if order transfer require cleaning.
        /// </summary>
        Task<OrderTransferResult> InvokeAsync(TransferCurrentOrderRequest request, CancellationToken cancellationToken = default);
    }
}
