/*
 * Gets the CheckoutOrder: validate is required, and preferFromCache defaults to true but comes
 * after the token, so pass it by name.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IGetCheckoutOrderCommand
    {
        Task<Models.CheckoutOrder> InvokeAsync(
            bool validate,
            CancellationToken cancellationToken = default,
            bool preferFromCache = true);
    }
}
