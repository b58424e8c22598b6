/*
 * Authorizes a payment for a decimal amount and returns the provider's response asynchronously.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Models;

namespace WelneRo.Framework.Presentation.Services
{
    public interface IFreedomPayService
    {
        Task<FreedomPayPaymentResponse> AuthorizePayment(decimal amount);
    }
}
