using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Transfers the order named in the request and may clear ordering state afterwards.
    /// </summary>
    public interface IOrderTransferCommand
    {
        /// <summary>
        /// Starts to transfer an order. This command finds current order in ordering state and transfers it to destination.
        /// Also, this command clears ordering state if order transfer require cleaning.
        /// </summary>
        Task<OrderTransferResult> InvokeAsync(TransferOrderRequest request, CancellationToken cancellationToken = default);
    }
}
