/*
 * A single call that fetches PaymentProviderInformation; the explicit public modifier needs C# 8
 * or later.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    public interface IPaymentProviderService
    {
        public Task<PaymentProviderInformation> GetInformationAsync();
    }
}
